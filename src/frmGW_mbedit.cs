/*
 * Edits a block of up to 100 consecutive Modbus holding registers on a remote device, sending each
 * read or write through the owning frmGW's mbcommand as a "radio ota pdu" request that a
 * ModbusRTUClient builds and parses. Apply turns the start address and count boxes into a list of
 * mbreg rows bound to the grid. Reads go from ReadMultipleRegisters into curRegValue and then
 * through GUI_setRegisterValues into the rows; writes go from the rows through
 * GUI_getRegisterValues into WriteMultipleRegisters. UINT32, INT32 and FLOAT32 rows span two
 * registers, so registerTable_ChangetoNewType greys out and locks the following row as their
 * second half, whereas Enron types keep all 32 bits in one row and bDataIsEnron chooses between
 * the two layouts. Each row's value lives in mbreg_struct, a union that overlays two 16-bit words
 * with one 32-bit integer or float, and the start address, count and per-row types can be saved to
 * and reloaded from a .regedit text file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Text;
using System.Linq;

namespace SyreMex
{
    public partial class frmGW_mbedit : Form, IToolkitForm
    {
        /// <summary>
        /// Upper bound on the table's row count; it also sizes curRegValue, and both the quantity
        /// box check and file loading reject larger counts.
        /// </summary>
        private const ushort MAX_NUM_REGISTERS = 100;
        /// <summary>
        /// Highest register address. The check that matters is start plus count, which is computed
        /// as an int so it cannot wrap, e.g. start 65500 with 40 registers gives 65540 and is
        /// refused.
        /// </summary>
        private const ushort MAX_REG_ADDRESS = 65535;
        /// <summary>
        /// Grid column indexes, matching the order in which the constructor adds the type, address
        /// and value columns; the address column sits at index 1 between them.
        /// </summary>
        private const ushort COLUMN_REGISTER_DATA_TYPE = 0;
        private const ushort COLUMN_REGISTER_VALUE = 2;

        /// <summary>
        /// Values are the standard Modbus function codes for each operation, with NONE as zero.
        /// </summary>
        private enum OPCODE
        {
            NONE = 0,
            READ_COIL = 0x01,
            READ_DISCRETE = 0x02,
            READ_OUTPUT_REGISTERS = 0x03,
            READ_INPUT_REGISTERS = 0x04,
            WRITE_SINGLE_COIL = 0x05,
            WRITE_SINGLE_REGISTER = 0x06,
            WRITE_MULTIPLE_COILS = 0x0F,
            WRITE_MULTIPLE_REGISTERS = 0x10,
        }

        #region CONFIGURATION
        /// <summary>
        /// Gateway form whose mbcommand carries every read and write request to the device.
        /// </summary>
        public frmGW theGW;
        /// <summary>
        /// Slave ID currently applied to client; checkModbusId replaces it from the text box before
        /// each read or write.
        /// </summary>
        private byte curModbusId;
        public int deviceType;
        /// <summary>
        /// Builds RTU request strings and parses replies; its modbusID follows curModbusId.
        /// </summary>
        private ModbusRTUClient client;
        /// <summary>
        /// Reply text that is parsed right after mbcommand returns true, so whatever fills it must
        /// do so before that call returns.
        /// </summary>
        public string responseStr;
        /// <summary>
        /// Rows bound to registerTable, one mbreg per register address in the applied range,
        /// including the greyed second halves of 32-bit pairs.
        /// </summary>
        public BindingListEx<mbreg> MB_Regs = new BindingListEx<mbreg>();

        /// <summary>
        /// Choices for the type combo column. All is used on a freshly generated table, 16 after a
        /// non-Enron read and 32 after an Enron read, so a read limits the choices to the layout
        /// the device answered with.
        /// </summary>
        private BindingList<mbtype> MB_Types_All = new BindingList<mbtype>();
        private BindingList<mbtype> MB_Types_16 = new BindingList<mbtype>();
        private BindingList<mbtype> MB_Types_32 = new BindingList<mbtype>();
        /// <summary>
        /// Type column bound to mbreg.Type; its DataSource is swapped between the three type lists.
        /// </summary>
        private DataGridViewComboBoxColumn column0 = new DataGridViewComboBoxColumn();
        /// <summary>
        /// Type given to an Enron row that is demoted after a non-Enron read when its bit 15 is
        /// clear.
        /// </summary>
        private mbtype DEFAULT_DATA_TYPE = sfReg.t16bit_uint;

        /// <summary>
        /// Start address and count of the table as last applied, not the box text; the boxes are
        /// colored by comparing against these.
        /// </summary>
        private ushort curStartAddr;
        private ushort curNumRegisters;
        /// <summary>
        /// Raw register values from the last successful read, one element per row, indexed by row
        /// position.
        /// </summary>
        private uint[] curRegValue = new uint[MAX_NUM_REGISTERS];
        /// <summary>
        /// True while GUI_setRegisterValues rewrites rows, so the dirty-cell handler ignores the
        /// grid changes it causes.
        /// </summary>
        private bool bRefreshing;
        /// <summary>
        /// Set when the last read reply is parsed, and by a write from the rows' types, to choose
        /// between one 32-bit value per row and 16-bit words.
        /// </summary>
        private bool bDataIsEnron;

        // Load/Save File
        private FileStream RegistersFile;
        /// <summary>
        /// The single RegistersFile stream field is shared by load and save; each handler assigns
        /// it for the duration of one click.
        /// </summary>
        private StreamReader openRegistersFile;
        private string openRegistersFileRoot;
        private StreamWriter saveRegistersFile;
        private string saveRegistersFileRoot;
        #endregion

        /// <summary>
        /// The interface asks for an encryption checkbox and a website menu item; this form has
        /// neither, so both return null.
        /// </summary>
        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }

        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        /// <summary>
        /// Explicit interface members forward to the Form's own Icon and Name properties.
        /// </summary>
        Icon IToolkitForm.Icon
        {
            get { return Icon; }
            set { Icon = value; }
        }

        string IToolkitForm.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        /// <summary>
        /// Builds the three grid columns by hand and binds the grid to MB_Regs; the table stays
        /// empty until Apply or a file load creates rows.
        /// </summary>
        public frmGW_mbedit(frmGW GW, byte theModbusId, int theDevType)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);

            theGW = GW;
            curModbusId = theModbusId;
            deviceType = theDevType;
            // The client starts with the ID passed in; checkModbusId later updates it from the
            // text box.
            client = new ModbusRTUClient(curModbusId);

            registerTable.DoubleBuffered(true);
            // Column generation is off so that only the three columns added below appear, with
            // their own names and widths.
            registerTable.AutoGenerateColumns = false;
            registerTable.DataSource = MB_Regs;

            // The order here is the order in which the combo box lists the types.
            MB_Types_All.Add(sfReg.t16bit_uint);
            MB_Types_All.Add(sfReg.t16bit_int);
            MB_Types_All.Add(sfReg.t32bit_uint);
            MB_Types_All.Add(sfReg.t32bit_int);
            MB_Types_All.Add(sfReg.t32bit_float);
            MB_Types_All.Add(sfReg.t32bit_uint_enron);
            MB_Types_All.Add(sfReg.t32bit_int_enron);
            MB_Types_All.Add(sfReg.t32bit_float_enron);

            // The 16 list holds the one-row 16-bit types plus the two-row 32-bit types, i.e. every
            // layout addressed as 16-bit words; the Enron types alone form the 32 list.
            MB_Types_16.Add(sfReg.t16bit_uint);
            MB_Types_16.Add(sfReg.t16bit_int);
            MB_Types_16.Add(sfReg.t32bit_uint);
            MB_Types_16.Add(sfReg.t32bit_int);
            MB_Types_16.Add(sfReg.t32bit_float);

            MB_Types_32.Add(sfReg.t32bit_uint_enron);
            MB_Types_32.Add(sfReg.t32bit_int_enron);
            MB_Types_32.Add(sfReg.t32bit_float_enron);

            column0.DataSource = MB_Types_All;
            column0.DisplayMember = "Name";
            // DataPropertyName binds the cell to mbreg.Type, so the ValueMember must yield values
            // of that same mbtype, while DisplayMember gives the text shown in the list.
            column0.ValueMember = "This";
            column0.DataPropertyName = "Type";
            column0.Name = "Data Type";
            column0.Width = 128;
            column0.SortMode = DataGridViewColumnSortMode.Programmatic;
            registerTable.Columns.Add(column0);

            // Address column; its text comes from mbreg.Address, which formats the number in
            // decimal or hex.
            DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
            column1.DataPropertyName = "Address";
            column1.Name = "Register Address";
            column1.Width = 114;
            column1.ReadOnly = false;
            column1.SortMode = DataGridViewColumnSortMode.Programmatic;
            registerTable.Columns.Add(column1);

            // Value column; edits pass through mbreg.Value, whose setter parses by the row's type
            // code and display format.
            DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
            column2.DataPropertyName = "Value";
            column2.Name = "Register Value";
            column2.Width = 110;
            column2.SortMode = DataGridViewColumnSortMode.Programmatic;
            registerTable.Columns.Add(column2);

            curStartAddr = 0;
            curNumRegisters = 0;
            for(int i = 0; i < curNumRegisters; i++)
            {
                curRegValue[i] = 0;
            }
        }

        //closing only hides the window so it can be shown again
        private void frmGW_mbedit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling and hiding keeps this instance, its table and its client alive for the
            // next Show.
            e.Cancel = true;
            this.Hide();
        }

        private void frmGW_mbedit_Shown(object sender, EventArgs e)
        {
            // Each showing refills the ID box from curModbusId, discarding any unapplied text
            // typed before the form was hidden.
            tbModbusId.Text = curModbusId.ToString();
            unlockButtons();
        }

        //turn all controls back on
        public void unlockButtons()
        {
            tbModbusId.Enabled = true;
            tbRegAddr.Enabled = true;
            tbRegQuantity.Enabled = true;
            // Apply is not simply enabled here; it follows the box colors through
            // enableApplyButton.
            enableApplyButton();
            btnLoad.Enabled = true;
            btnSave.Enabled = true;
            registerTable.Enabled = true;
            displayaddrhex.Enabled = true;
            displayhex.Enabled = true;
            // Read and Write stay disabled until the table has at least one row.
            btnRead.Enabled = (0 < registerTable.RowCount);
            btnWrite.Enabled = (0 < registerTable.RowCount);
        }

        //lock all controls
        public void lockButtons()
        {
            // Called around each gateway request so that the table and its settings cannot change
            // while a request is in flight.
            tbModbusId.Enabled = false;
            tbRegAddr.Enabled = false;
            tbRegQuantity.Enabled = false;
            btnApply.Enabled = false;
            btnLoad.Enabled = false;
            btnSave.Enabled = false;
            registerTable.Enabled = false;
            displayaddrhex.Enabled = false;
            displayhex.Enabled = false;
            btnRead.Enabled = false;
            btnWrite.Enabled = false;
        }

        //if both entries match the current table, disable the apply button
        private void enableApplyButton()
        {
            // The boxes' back colors act as state: Window means the text matches the applied
            // table, yellow a valid change, red invalid text. Apply stays enabled while either box
            // differs, even when red, and generateRegisterTable then explains the error.
            if((SystemColors.Window == tbRegAddr.BackColor) && (SystemColors.Window == tbRegQuantity.BackColor))
            {
                btnApply.Enabled = false;
            }
            else
            {
                btnApply.Enabled = true;
            }
        }

        //if the text in register address entry box has changed, update the color
        private void tbRegAddr_TextChanged(object sender, EventArgs e)
        {
            // Example with curStartAddr 100: "100" turns white, "101" yellow, and "abc", "-1",
            // "70000" or an empty box red, since only ushort text parses.
            ushort dummyAddr = 0;
            if(!String.IsNullOrEmpty(tbRegAddr.Text))
            {
                if(ushort.TryParse(tbRegAddr.Text, out dummyAddr))
                {
                    if(dummyAddr == curStartAddr)
                    {
                        tbRegAddr.BackColor = SystemColors.Window;
                    }
                    else
                    {
                        tbRegAddr.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    tbRegAddr.BackColor = Color.Red;
                }
            }
            else
            {
                tbRegAddr.BackColor = Color.Red;
            }
            enableApplyButton();
        }

        //if the text in register quantity entry box has changed, update the color
        private void tbRegQuantity_TextChanged(object sender, EventArgs e)
        {
            ushort dummyNumRegs = 0;
            if(!String.IsNullOrEmpty(tbRegQuantity.Text))
            {
                // The quantity must also be at most MAX_NUM_REGISTERS, so "150" turns red; "0"
                // parses and counts as a valid entry.
                if(ushort.TryParse(tbRegQuantity.Text, out dummyNumRegs) && (MAX_NUM_REGISTERS >= dummyNumRegs))
                {
                    if(dummyNumRegs == curNumRegisters)
                    {
                        tbRegQuantity.BackColor = SystemColors.Window;
                    }
                    else
                    {
                        tbRegQuantity.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    tbRegQuantity.BackColor = Color.Red;
                }
            }
            else
            {
                tbRegQuantity.BackColor = Color.Red;
            }
            enableApplyButton();
        }

        //show tooltip when mouse is hovered over apply button
        private void btnApply_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.btnApply, "Clear current entries and generate a new register table.");
        }

        //when apply button is pressed, generate register table based off entries in register address and register quantity entry boxes
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Rebuilds the table from the boxes, discarding all row values and types.
            generateRegisterTable();
        }

        /// <summary>
        /// Validates both boxes and, only when every check passes, replaces the whole table; on any
        /// failure it shows a warning and leaves the applied table, rows and colors as they were.
        /// </summary>
        private void generateRegisterTable()
        {
            // Checks run in order: both boxes non-empty, count parses and is at most 100, address
            // parses, then the range must fit, so only the first failing check is reported.
            if (!String.IsNullOrEmpty(tbRegQuantity.Text) && !String.IsNullOrEmpty(tbRegAddr.Text))
            {
                ushort dummyNumReg;
                if ((ushort.TryParse(tbRegQuantity.Text, out dummyNumReg) && (MAX_NUM_REGISTERS >= dummyNumReg)))
                {
                    ushort dummyRegAddr;
                    if ((ushort.TryParse(tbRegAddr.Text, out dummyRegAddr) && (MAX_REG_ADDRESS >= dummyRegAddr)))
                    {
                        // Example: start 65500 with 40 registers sums to 65540 and is refused;
                        // start 65435 with 100 sums to 65535 and is accepted. A count of 0 passes
                        // and gives an empty table with Read and Write disabled.
                        if ((MAX_REG_ADDRESS >= dummyRegAddr + dummyNumReg))
                        {
                            // The box text now equals the applied values, so both boxes are shown
                            // in the Window color again.
                            curStartAddr = dummyRegAddr;
                            tbRegAddr.BackColor = SystemColors.Window;
                            curNumRegisters = dummyNumReg;
                            tbRegQuantity.BackColor = SystemColors.Window;

                            registerTable.Rows.Clear();
                            // Mono's grid clears only its own rows, not the bound list.
                            MB_Regs.Clear();

                            int dummyAddr = curStartAddr;

                            // Restores the full type list, undoing any narrowing left by an
                            // earlier read.
                            column0.DataSource = MB_Types_All;

                            // Every new row starts as 16-bit unsigned with value 0 at consecutive
                            // addresses, e.g. start 40 with count 3 gives addresses 40, 41 and 42;
                            // the hex checkboxes set each row's address and value formats.
                            for (int i = 0; i<curNumRegisters; i++)
                            {
                                mbreg reg = new mbreg(sfReg.t16bit_uint, dummyAddr++, displayaddrhex.Checked ? DISPLAY_FORMAT.HEXADECIMAL : DISPLAY_FORMAT.DECIMAL, 0, displayhex.Checked ? DISPLAY_FORMAT.HEXADECIMAL : DISPLAY_FORMAT.DECIMAL);
                                MB_Regs.Add(reg);
                            }

                            // curRegValue and bDataIsEnron keep what earlier reads left; the next
                            // read or write overwrites them.
                            btnRead.Enabled = (0 < registerTable.RowCount);
                            btnWrite.Enabled = (0 < registerTable.RowCount);

                            return;
                        }
                        else
                        {
                            MessageBox.Show("Number of registers at starting address exceeds valid register addresses.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Enter a valid Register Address (0 - " + MAX_REG_ADDRESS + ").", "Invalid Register Address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Enter a valid # of registers (1 - " + MAX_NUM_REGISTERS + ").", "Invalid # of Registers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Enter a valid Register Address (0 - " + MAX_REG_ADDRESS + ") and a valid # of registers (1 - " + MAX_NUM_REGISTERS + ").", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //when load button is pressed, prompt user to select .regedit file to read from and update the tables and fields accordingly
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Opens the dialog in frmMain.RegistersDir showing only .regedit files; a cancelled
            // dialog does nothing.
            openRegistersFileDialog.FileName = "";
            openRegistersFileDialog.InitialDirectory = frmMain.RegistersDir;
            openRegistersFileDialog.Filter = "Register Edits File (*.regedit)|*.regedit";
            if (openRegistersFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    openRegistersFileRoot = openRegistersFileDialog.FileName;
                    RegistersFile = new FileStream(openRegistersFileRoot, FileMode.Open, FileAccess.Read);
                    openRegistersFile = new StreamReader(RegistersFile);
                    // A file that cannot be read, or that readRegistersFile rejects, shows a
                    // message and leaves the old table.
                    readRegistersFile(openRegistersFile);
                    openRegistersFile.Close();
                    RegistersFile.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Load failed: " + ex.Message, "Load Register Edits", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //read selected file, update the number of register and starting address fields, generate register table, update types per register
        public void readRegistersFile(StreamReader registersfile)
        {
            // Parses a .regedit file: the start address on the first line, the count on the
            // second, then one type name per line. Every check must pass before anything on the
            // form changes.
            bool bFileCorrect = true;

            ushort dummyAddr = 0;
            // ReadLine returns null at end of file and TryParse fails on null, so a short or empty
            // file is rejected here or on the count line.
            if (!ushort.TryParse(registersfile.ReadLine(), out dummyAddr) || (MAX_REG_ADDRESS < dummyAddr))
            {
                bFileCorrect = false;
            }

            ushort dummyQuant = 0;
            if (bFileCorrect)
            {
                // Same limits as generateRegisterTable: count at most 100 and start plus count
                // within 65535.
                if (!ushort.TryParse(registersfile.ReadLine(), out dummyQuant) || (MAX_NUM_REGISTERS < dummyQuant) || (MAX_REG_ADDRESS < dummyAddr + dummyQuant))
                {
                    bFileCorrect = false;
                }
            }

            string[] registerTypesAsStrings = null;
            if (bFileCorrect)
            {
                // Carriage returns are stripped so that files with either line ending split the
                // same way.
                registerTypesAsStrings = registersfile.ReadToEnd().Replace("\r", "").Split('\n');

                // writeRegistersFile ends every line with a newline, so the split yields one
                // trailing empty string; e.g. a count of 3 needs exactly 4 pieces. Extra lines or
                // a missing final newline fail this check.
                if (dummyQuant != registerTypesAsStrings.Length - 1)
                {
                    bFileCorrect = false;
                }
            }

            if (bFileCorrect)
            {
                // Setting the boxes fires their TextChanged handlers; generateRegisterTable then
                // validates the same values again and rebuilds the table with every row as 16-bit
                // unsigned.
                tbRegAddr.Text = dummyAddr.ToString();
                tbRegQuantity.Text = dummyQuant.ToString();
                generateRegisterTable();

                // Types are applied in row order through the same path as a user edit, so a 32-bit
                // type at row i claims row i + 1. That row's saved type is the same pair type, so
                // its before and after match and it is skipped. A type that cannot be applied is
                // reverted without any message.
                for (int i = 0; i < curNumRegisters; i++)
                {
                    mbreg before = new mbreg((mbreg)registerTable.Rows[i].DataBoundItem);
                    // Unknown type names fall back to 16-bit unsigned; see getMBtypeFromString.
                    MB_Regs[i].Type = getMBtypeFromString(registerTypesAsStrings[i]);
                    mbreg after = (mbreg)registerTable.Rows[i].DataBoundItem;

                    if (before.Type != after.Type)
                        registerTable_ChangetoNewType(i, before, after);
                }

                registerTable.Update();
                registerTable.Refresh();
            }
            else
            {
                MessageBox.Show("Not a valid Register Edits File.", "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Maps the TYPE_CODE names written by writeRegistersFile back to mbtype entries; any other
        /// text, including "UINT16" and an empty line, gives 16-bit unsigned.
        /// </summary>
        private mbtype getMBtypeFromString(string strDataType)
        {
            mbtype dataType = sfReg.t16bit_uint;

            if ("INT16" == strDataType)
            {
                dataType = sfReg.t16bit_int;
            }
            else if ("UINT32" == strDataType)
            {
                dataType = sfReg.t32bit_uint;
            }
            else if ("INT32" == strDataType)
            {
                dataType = sfReg.t32bit_int;
            }
            else if ("FLOAT32" == strDataType)
            {
                dataType = sfReg.t32bit_float;
            }
            else if ("UINT32_ENRON" == strDataType)
            {
                dataType = sfReg.t32bit_uint_enron;
            }
            else if ("INT32_ENRON" == strDataType)
            {
                dataType = sfReg.t32bit_int_enron;
            }
            else if ("FLOAT32_ENRON" == strDataType)
            {
                dataType = sfReg.t32bit_float_enron;
            }

            return dataType;
        }

        /// <summary>
        /// Maps the listed type strings to TYPE_CODE values; any string not listed gives
        /// TYPE_CODE.NULL.
        /// </summary>
        private TYPE_CODE getTypeCodeFromString(string strDataType)
        {
            TYPE_CODE typeCode = TYPE_CODE.NULL;

            if ("16bit UINT" == strDataType)
            {
                typeCode = TYPE_CODE.UINT16;
            }
            else if ("16bit INT" == strDataType)
            {
                typeCode = TYPE_CODE.INT16;
            }
            else if ("32bit UINT" == strDataType)
            {
                typeCode = TYPE_CODE.UINT32;
            }
            else if ("32bit INT" == strDataType)
            {
                typeCode = TYPE_CODE.INT32;
            }
            else if ("32bit FLOAT" == strDataType)
            {
                typeCode = TYPE_CODE.FLOAT32;
            }
            else if ("32bit UINT (Enron)" == strDataType)
            {
                typeCode = TYPE_CODE.UINT32_ENRON;
            }
            else if ("32bit INT (Enron)" == strDataType)
            {
                typeCode = TYPE_CODE.INT32_ENRON;
            }
            else if ("32bit FLOAT (Enron)" == strDataType)
            {
                typeCode = TYPE_CODE.FLOAT32_ENRON;
            }

            return typeCode;
        }

        //when save button is pressed, prompt user to select .regedit file to write contents of register table to
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Same dialog setup as loading; FileMode.Create below replaces an existing file of
            // that name.
            saveRegistersFileDialog.FileName = "";
            saveRegistersFileDialog.InitialDirectory = frmMain.RegistersDir;
            saveRegistersFileDialog.Filter = "Register Edits File (*.regedit)|*.regedit";
            if (saveRegistersFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    saveRegistersFileRoot = saveRegistersFileDialog.FileName;
                    RegistersFile = new FileStream(saveRegistersFileRoot, FileMode.Create, FileAccess.Write);
                    saveRegistersFile = new StreamWriter(RegistersFile);
                    // Exceptions from creating or writing the file land in the catch and are shown
                    // as a message.
                    writeRegistersFile(saveRegistersFile);
                    saveRegistersFile.Close();
                    RegistersFile.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Save failed: " + ex.Message, "Save Register Edits", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //write starting address, number of registers, and the data type per register to the selected file
        public void writeRegistersFile(StreamWriter registersfile)
        {
            //write register address and quantity
            registersfile.WriteLine(curStartAddr);
            // The header comes from the applied table, so it matches the type lines below even
            // when a box was edited but not applied.
            registersfile.WriteLine(curNumRegisters);

            //write types per register to file
            for (int i = 0; i < curNumRegisters; i++)
            {
                // Each row writes its TYPE_CODE name, e.g. "UINT16" or "FLOAT32". Greyed second
                // halves carry their pair's type, so a FLOAT32 at rows 0 and 1 writes "FLOAT32"
                // twice, which readRegistersFile relies on.
                registersfile.WriteLine(MB_Regs[i].Type.Type.ToString());
            }
        }

        //whenever with the cell is updated, if in the data type column, call function to handle changing data types for registers
        private void registerTable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // bRefreshing skips this while GUI_setRegisterValues changes rows. The type and value
            // columns are committed as soon as the cell turns dirty, so the bound mbreg updates
            // without the user leaving the cell.
            if (registerTable.IsCurrentCellDirty == true &&
                !bRefreshing)
            {
                int current_row = registerTable.CurrentRow.Index;
                int current_col = registerTable.CurrentCell.ColumnIndex;

                if (current_col == COLUMN_REGISTER_DATA_TYPE)
                {
                    // The snapshot is taken before the commit because the bound row object itself
                    // receives the new type; comparing the two shows whether the type really
                    // changed.
                    mbreg before = new mbreg((mbreg)registerTable.Rows[current_row].DataBoundItem);
                    registerTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    mbreg after = (mbreg)registerTable.Rows[current_row].DataBoundItem;

                    if (before.Type != after.Type)
                        registerTable_ChangetoNewType(current_row, before, after);
                }
                else if (current_col == COLUMN_REGISTER_VALUE)
                {
                    // EditedFormattedValue is the text currently in the editor, compared against
                    // the row's formatted value to decide whether the cell differs.
                    object dummyVal = registerTable[COLUMN_REGISTER_VALUE, current_row].EditedFormattedValue;
                    if (dummyVal.ToString() == MB_Regs[current_row].Value)
                    {
                        // Text that matches the stored value again gets the row's normal color
                        // back.
                        registerTable.CurrentCell.Style.BackColor = registerTable.CurrentRow.DefaultCellStyle.BackColor;
                    }
                    else
                    {
                        // Committing sends the text through mbreg.Value, whose setter ignores text
                        // that does not parse for the row's type and format. Yellow marks the
                        // value as changed and not yet written, until a successful write or a read
                        // resets it.
                        registerTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        registerTable.CurrentCell.Style.BackColor = Color.Yellow;
                    }
                }
            }
        }

        //when the display values in hex checkbox is checked, display all valued currently in the table as hex, and color subsequently added rows hex
        private void displayhex_CheckedChanged(object sender, EventArgs e)
        {
            // Each RegValueFormat assignment raises a Value change, so the grid redraws every
            // value in the new format; rows created later take their format from this checkbox.
            if (displayhex.Checked)
            {
                for (int i = 0; i < MB_Regs.Count; i++)
                    MB_Regs[i].RegValueFormat = DISPLAY_FORMAT.HEXADECIMAL;
            }
            else
            {
                for (int i = 0; i < MB_Regs.Count; i++)
                    MB_Regs[i].RegValueFormat = DISPLAY_FORMAT.DECIMAL;
            }
        }

        //when the display address in hex checkbox is checked, display all addresses currently in the table as hex, and color subsequently added rows hex
        private void displayaddrhex_CheckedChanged(object sender, EventArgs e)
        {
            // AddressFormat raises an Address change, so each address cell redraws, e.g. 300
            // becomes "0x012C".
            if (displayaddrhex.Checked)
            {
                for (int i = 0; i < MB_Regs.Count; i++)
                {
                    MB_Regs[i].AddressFormat = DISPLAY_FORMAT.HEXADECIMAL;
                }
            }
            else
            {
                for (int i = 0; i < MB_Regs.Count; i++)
                {
                    MB_Regs[i].AddressFormat = DISPLAY_FORMAT.DECIMAL;
                }
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // An invalid ID shows a warning and nothing is sent.
            if (checkModbusId())
            {
                refreshValues();
            }
        }

        #region MODBUS OTA
        //when refresh registers button is pressed
        public void refreshValues()
        {
            // A failed read zeroes every value rather than leaving stale numbers from an earlier
            // read.
            if (0 < registerTable.RowCount)
            {
                if (ReadMultipleRegisters())
                {
                    GUI_setRegisterValues();
                }
                else
                {
                    GUI_clearRegisterValues();
                }
            }
            else
            {
                MessageBox.Show("Apply data to table (Modbus ID, Starting Address and Number of Registers).", "Empty Register Table", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (checkModbusId())
            {
                applyValues();
            }
        }

        //when apply changes button is pressed
        public void applyValues()
        {
            if (0 < registerTable.RowCount)
            {
                // Yellow marks are cleared only when the device's echo matches; a failed or
                // timed-out write keeps them.
                if (WriteMultipleRegisters())
                {
                    for (int i = 0; i < curNumRegisters; i++)
                    {
                        registerTable.Rows[i].Cells[COLUMN_REGISTER_VALUE].Style.BackColor = registerTable.Rows[i].DefaultCellStyle.BackColor;
                    }
                }
            }
            else
            {
                MessageBox.Show("Apply data to table (Modbus ID, Starting Address and Number of Registers).", "Empty Register Table", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private bool checkModbusId()
        {
            bool bIdCorrect = false;

            byte dummyModbusId;
            // byte.TryParse limits the text to 0 through 255, and 0 is refused, so "0" and "256"
            // both show the warning.
            if (byte.TryParse(tbModbusId.Text, out dummyModbusId) && ((1 <= dummyModbusId) && (255 >= dummyModbusId)))
            {
                bIdCorrect = true;

                // Only a changed ID touches the client, which is created here if it is missing.
                if (curModbusId != dummyModbusId)
                {
                    curModbusId = dummyModbusId;
                    if (client != null)
                    {
                        client.modbusID = curModbusId;
                    }
                    else
                    {
                        client = new ModbusRTUClient(curModbusId);
                    }
                }
            }
            else
            {
                MessageBox.Show("Enter a valid Modbus ID (1 - 255)", "Invalid Modbus ID", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bIdCorrect;
        }

        private void GUI_clearRegisterValues()
        {
            // Value = "0" goes through the setter: numeric rows parse it as zero, and greyed
            // second halves with a NULL code hit its default branch, which zeroes their low word.
            for (int i = 0; i<curNumRegisters; i++)
            {
                MB_Regs[i].Value = "0";
                registerTable.Rows[i].Cells[COLUMN_REGISTER_VALUE].Style.BackColor = registerTable.Rows[i].DefaultCellStyle.BackColor;
            }
        }

        //transfer contents of register table fields to array so they can be sent to remote modbus device
        public void GUI_getRegisterValues(uint[] writeRegValues)
        {
            // Fills writeRegValues, which has one slot per row. In Enron mode each row's full 32
            // bits go in its own slot. Otherwise 16-bit rows give their low word, and each 32-bit
            // row gives its high word then its low word, filling its own slot and the slot of the
            // greyed row after it, which the i++ then skips.
            for (int i = 0; i < curNumRegisters; i++)
            {
                if (bDataIsEnron)
                {
                    writeRegValues[i] = MB_Regs[i].RegValue.ULONG32_0;
                    continue;
                }

                if ((TYPE_CODE.UINT16 == MB_Regs[i].RegValueType) || (TYPE_CODE.INT16 == MB_Regs[i].RegValueType))
                {
                    writeRegValues[i] = MB_Regs[i].RegValue.UINT16_0;
                }
                else if (TYPE_CODE.NULL != MB_Regs[i].RegValueType)
                {
                    // Example: FLOAT32 1.0 is 0x3F800000, so slot i gets 0x3F80 and slot i + 1
                    // gets 0x0000. ChangetoNewType only makes a row 32-bit when a following row
                    // exists, so i + 1 stays within the array.
                    writeRegValues[i] = MB_Regs[i].RegValue.UINT16_1;
                    writeRegValues[i + 1] = MB_Regs[i].RegValue.UINT16_0;
                    i++;
                }
            }
        }

        //transfer contents of array received from remote modbus device to register table fields
        //inelegant, but necessary at times for quickly changing types of fields in bulk
        public void GUI_setRegisterValues()
        {
            // Copies curRegValue into the rows, first retyping them to match the layout the device
            // used (bDataIsEnron), then storing each value in the part of the union that layout
            // needs.
            bRefreshing = true;
            for(int i = 0; i < curNumRegisters; i++)
            {
                mbreg before = new mbreg((mbreg)registerTable.Rows[i].DataBoundItem);

                #region INTELLIGENT_DATA_TYPE_CHANGING
                if (bDataIsEnron)
                {
                    // After an Enron read only Enron types are offered. A row not already Enron
                    // becomes signed when bit 31 is set, e.g. 0xFFFFFFFE becomes INT32_ENRON -2;
                    // otherwise it becomes unsigned.
                    column0.DataSource = MB_Types_32;

                    if ((MB_Regs[i].RegValueType != TYPE_CODE.UINT32_ENRON) &&
                        (MB_Regs[i].RegValueType != TYPE_CODE.INT32_ENRON) &&
                        (MB_Regs[i].RegValueType != TYPE_CODE.FLOAT32_ENRON))
                    {
                        if (1 == (curRegValue[i] >> 31))
                            MB_Regs[i].Type = sfReg.t32bit_int_enron;
                        else
                            MB_Regs[i].Type = sfReg.t32bit_uint_enron;
                    }
                }
                else
                {
                    // After a word read the Enron types are withdrawn. An Enron row becomes INT16
                    // when bit 15 of its word is set, e.g. 0x8001 shows -32767; otherwise it takes
                    // DEFAULT_DATA_TYPE. Pair and 16-bit rows keep their types.
                    column0.DataSource = MB_Types_16;

                    if ((MB_Regs[i].RegValueType == TYPE_CODE.UINT32_ENRON) ||
                        (MB_Regs[i].RegValueType == TYPE_CODE.INT32_ENRON) ||
                        (MB_Regs[i].RegValueType == TYPE_CODE.FLOAT32_ENRON))
                    {
                        if (1 == (curRegValue[i] >> 15))
                            MB_Regs[i].Type = sfReg.t16bit_int;
                        else
                            MB_Regs[i].Type = DEFAULT_DATA_TYPE;
                    }
                }
                #endregion

                // The type change runs before the value is stored, so releasing a 32-bit pair for an
                // Enron type cannot reshuffle the value just read.
                mbreg after = (mbreg)registerTable.Rows[i].DataBoundItem;

                // ChangetoNewType may refuse and revert, in which case the row keeps its old type
                // and the value below goes into that type's layout.
                if (before.Type != after.Type)
                    registerTable_ChangetoNewType(i, before, after);

                #region REFINED_DATA_SETTING
                // Enron mode gives one full 32-bit value per row.
                if(bDataIsEnron)
                {
                    MB_Regs[i].RegValue.ULONG32_0 = curRegValue[i];
                }
                else
                {
                    //switch order includes "high bits" as ms and "low bits" as ls. ls = 0.
                    if ((MB_Regs[i].RegValueType == TYPE_CODE.UINT32)
                        || (MB_Regs[i].RegValueType == TYPE_CODE.INT32)
                        || (MB_Regs[i].RegValueType == TYPE_CODE.FLOAT32))
                    {
                        // The first word of a pair goes into the high half; the greyed row's word,
                        // next in the loop, lands in the low half of the row above, so 0x3F80 then
                        // 0x0000 rebuild FLOAT32 1.0.
                        MB_Regs[i].RegValue.UINT16_1 = (ushort)curRegValue[i];
                    }
                    else if ((MB_Regs[i].RegValueType == TYPE_CODE.NULL) && (i > 0))
                    {
                        // Because of the i > 0 guard, a NULL row at index 0, having no row above,
                        // takes the else branch and stores the word in itself.
                        MB_Regs[i - 1].RegValue.UINT16_0 = (ushort)curRegValue[i];
                    }
                    else
                    {
                        // 16-bit rows change only the low word; the high word keeps whatever it
                        // held.
                        MB_Regs[i].RegValue.UINT16_0 = (ushort)curRegValue[i];
                    }
                }

                // The union fields are set directly and raise no change event, so ResetItem tells
                // the grid to redraw the row.
                MB_Regs.ResetItem(i);
                registerTable.Rows[i].Cells[COLUMN_REGISTER_VALUE].Style.BackColor = registerTable.Rows[i].DefaultCellStyle.BackColor;
                #endregion
            }
            bRefreshing = false;
        }
        #endregion

        #region MODBUS_COMMANDS_REQUESTS_RESPONSES

        //read holding registers a to a + n - 1, and check for response
        private bool ReadMultipleRegisters()
        {
            // The request covers curNumRegisters registers from curStartAddr, i.e. the applied
            // table and not unapplied box text.
            string strModbusRequest = client.GetReadHoldingRegistersRTURequestString(curStartAddr, curNumRegisters);
            statuslabel.Text = "Reading registers...";
            lockButtons();
            // A false result is reported below as a timeout; responseStr is parsed only after a
            // true result.
            bool bSuccess = theGW.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pdu " + strModbusRequest, 10);
            unlockButtons();
            if (bSuccess)
            {
                try
                {
                    // The parser reports through bDataIsEnron whether the reply holds 32-bit Enron
                    // values, and GUI_setRegisterValues then follows that layout. Any parse
                    // exception lands in the catch and the read counts as failed.
                    uint[] returnValues = client.ParseReadHoldingRegistersRTUResponseString(responseStr, curNumRegisters, out bDataIsEnron);
                    // returnValues is copied into curRegValue, which holds MAX_NUM_REGISTERS
                    // values; GUI_setRegisterValues reads only the first curNumRegisters of them.
                    for (int i = 0; i < returnValues.Length; i++)
                    {
                        curRegValue[i] = returnValues[i];
                    }
                    statuslabel.Text = "Success";
                }
                catch (Exception e)
                {
                    statuslabel.Text = "An exception occurred reading registers";
                    MessageBox.Show("An exception occurred reading " + curNumRegisters.ToString() + " holding registers at address " + curStartAddr.ToString() + ".\r\n\r\n" + e.Message, "Modbus Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bSuccess = false;
                }
            }
            else
            {
                statuslabel.Text = "Timed out reading registers";
                MessageBox.Show("Timed out reading " + curNumRegisters.ToString() + " holding registers at address " + curStartAddr.ToString() + ". Please verify that power is being provided to the sensor through the device or externally.", "Modbus Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            return bSuccess;
        }

        //write n registers starting at a
        private bool WriteMultipleRegisters()
        {
            // One slot per row; GUI_getRegisterValues fills the slots in the layout bDataIsEnron
            // selects.
            uint[] writeRegValues = new uint[curNumRegisters];
            // Enron rows, read or chosen on a fresh table, are written as one 32-bit value each.
            bDataIsEnron = MB_Regs.Any(r => MB_Types_32.Contains(r.Type));
            GUI_getRegisterValues(writeRegValues);
            // bDataIsEnron tells the client to encode each slot as one 32-bit value instead of a
            // 16-bit word.
            string strModbusRequest = client.GetWriteMultipleRegistersRTURequestString(curStartAddr, writeRegValues, bDataIsEnron);
            statuslabel.Text = "Writing multiple registers...";
            lockButtons();
            bool bSuccess = theGW.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pdu " + strModbusRequest, 10);
            unlockButtons();
            if (bSuccess)
            {
                try
                {
                    ushort responseAddr;
                    ushort responseQuant;
                    client.ParseWriteMultipleRegistersRTUResponseString(responseStr, out responseAddr, out responseQuant);
                    // The write counts as done only when the reply echoes the same start address
                    // and a quantity equal to the number of rows; a mismatch sets the status text
                    // but shows no message box.
                    if(responseAddr == curStartAddr && responseQuant == writeRegValues.Length)
                        statuslabel.Text = "Success";
                    else
                    {
                        statuslabel.Text = "Writing multiple registers failed";
                        bSuccess = false;
                    }
                }
                catch (Exception e)
                {
                    statuslabel.Text = "An exception occurred writing registers";
                    MessageBox.Show("An exception occurred writing " + writeRegValues.Length.ToString() + " register(s) at address " + curStartAddr.ToString() + ".\r\n\r\n" + e.Message, "Modbus Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bSuccess = false;
                }
            }
            else
            {
                statuslabel.Text = "Timed out writing registers";
                MessageBox.Show("Timed out writing " + writeRegValues.Length.ToString() + " register(s) at address " + curStartAddr.ToString() + ". Please verify that power is being provided to the sensor through the device or externally.", "Modbus Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bSuccess;
        }
        #endregion

        /// <summary>
        /// Carries out a type change already stored in after, the live row at index row, with
        /// before as a snapshot of its old type. One-row types are UINT16, INT16 and the three
        /// Enron types; UINT32, INT32 and FLOAT32 also use the next row, which is greyed,
        /// read-only, takes the pair's type and has code NULL. When a change is not possible, the
        /// old type is written back to after.Type, which raises a change event so the grid shows it
        /// again.
        /// </summary>
        public void registerTable_ChangetoNewType(int row, mbreg before, mbreg after)
        {
            // 16-bit <--> 16-bit
            if ((before.Type.Type == TYPE_CODE.UINT16) ||
                (before.Type.Type == TYPE_CODE.INT16) ||
                (before.Type.Type == TYPE_CODE.INT32_ENRON) ||
                (before.Type.Type == TYPE_CODE.UINT32_ENRON) ||
                (before.Type.Type == TYPE_CODE.FLOAT32_ENRON))
            {
                // Both types take one row, so only the type code changes and the same bits are
                // reread, e.g. UINT16 0xFFFF shows as INT16 -1.
                if ((after.Type.Type == TYPE_CODE.UINT16) ||
                    (after.Type.Type == TYPE_CODE.INT16) ||
                    (after.Type.Type == TYPE_CODE.INT32_ENRON) ||
                    (after.Type.Type == TYPE_CODE.UINT32_ENRON) ||
                    (after.Type.Type == TYPE_CODE.FLOAT32_ENRON))
                {
                    // Change regvalue.typecode
                    after.RegValueType = after.Type.Type;
                    return;
                }
            }

            // 32-bit <--> 32-bit
            if ((before.Type.Type == TYPE_CODE.UINT32) ||
                (before.Type.Type == TYPE_CODE.INT32) ||
                (before.Type.Type == TYPE_CODE.FLOAT32))
            {
                // Between two-row types the pair stays in place and only the type code changes,
                // after checking that the next row is still at the following address. A row whose
                // code is already NULL is a second half and falls through unchanged.
                if ((after.Type.Type == TYPE_CODE.UINT32) ||
                    (after.Type.Type == TYPE_CODE.INT32) ||
                    (after.Type.Type == TYPE_CODE.FLOAT32))
                {
                    // Retype the value

                    // Is there an additional type code being maintained?
                    if (TYPE_CODE.NULL != after.RegValueType)
                    {
                        // The last row has no partner, so a change there is reverted.
                        if ((registerTable.RowCount > 0) && (row < registerTable.RowCount - 1))
                        {
                            // Change regvalue.typecode
                            after.RegValueType = after.Type.Type;
                            // Remove next row..
                            DataGridViewRow hidden_row = registerTable.Rows[row + 1];

                            mbreg dummy_mbreg = (mbreg)hidden_row.DataBoundItem;

                            // The partner must hold the next address; otherwise the change is
                            // reverted.
                            if (dummy_mbreg.AddressValue == (after.AddressValue + 1))
                            {
                                // Re-marks the partner as hidden: NULL code, the pair's new type,
                                // grey and read-only.
                                dummy_mbreg.RegValue.TYPE_CODE = TYPE_CODE.NULL;
                                dummy_mbreg.Type = after.Type;

                                DataGridViewCellStyle style = new DataGridViewCellStyle();
                                style.BackColor = Color.LightGray;
                                hidden_row.DefaultCellStyle = style;
                                hidden_row.ReadOnly = true;
                            }
                            else
                            {
                                after.Type = before.Type;
                                return;
                            }
                        }
                        else
                        {
                            after.Type = before.Type;
                            return;
                        }
                    }
                }
            }

            // 16-bit --> 32-bit
            if ((before.Type.Type == TYPE_CODE.UINT16) ||
                (before.Type.Type == TYPE_CODE.INT16) ||
                (before.Type.Type == TYPE_CODE.UINT32_ENRON) ||
                (before.Type.Type == TYPE_CODE.INT32_ENRON) ||
                (before.Type.Type == TYPE_CODE.FLOAT32_ENRON))
            {
                // One-row to two-row: the following row must exist, hold the next address, be an
                // ordinary 16-bit row and not be read-only; otherwise the change is reverted.
                if ((after.Type.Type == TYPE_CODE.UINT32) ||
                    (after.Type.Type == TYPE_CODE.INT32) ||
                    (after.Type.Type == TYPE_CODE.FLOAT32))
                {
                    // Need to check the next row to see if we can perform this operation
                    if ((registerTable.RowCount > 0) && (row < registerTable.RowCount - 1))
                    {
                        DataGridViewRow dangling_row = registerTable.Rows[row + 1];

                        mbreg dummy_mbreg = (mbreg)dangling_row.DataBoundItem;

                        // Is the next row directly after this one?
                        if (dummy_mbreg.AddressValue == (after.AddressValue + 1))
                        {
                            // Is the next row unused?
                            if ((dummy_mbreg.Type == sfReg.t32bit_uint)
                                || (dummy_mbreg.Type == sfReg.t32bit_int)
                                || (dummy_mbreg.Type == sfReg.t32bit_float)
                                || (dummy_mbreg.Type == sfReg.t32bit_uint_enron)
                                || (dummy_mbreg.Type == sfReg.t32bit_int_enron)
                                || (dummy_mbreg.Type == sfReg.t32bit_float_enron)
                                || dangling_row.ReadOnly )
                            {
                                // Cannot perform this!
                                after.Type = before.Type;
                                return;
                            }
                            else
                            {
                                // Data gets shifted around like::
                                // register, high[15:0], low[15:0] --> register0, low[15:0], UNUSED
                                //                                     register1, high[15:0], low[15:0]
                                dummy_mbreg.RegValue.UINT16_1 = after.RegValue.UINT16_1;
                                // With this row's words H:L and the next row's word N, the line
                                // above stashed H in the next row's unused high half; now L
                                // becomes the high word and N the low word, the order in which
                                // registers arrive. Example: rows 0x3F80 and 0x0000 turned to
                                // FLOAT32 give 1.0.
                                after.RegValue.UINT16_1 = after.RegValue.UINT16_0;
                                after.RegValue.UINT16_0 = dummy_mbreg.RegValue.UINT16_0;

                                // Enable 2nd register
                                after.RegValueType = after.Type.Type;

                                // Hide next row
                                dummy_mbreg.RegValue.TYPE_CODE = TYPE_CODE.NULL;
                                // The second half takes the pair's type so that writeRegistersFile
                                // saves it and readRegistersFile sees no change there; its NULL
                                // code makes ToString show it blank.
                                dummy_mbreg.Type = after.Type;

                                DataGridViewCellStyle style = new DataGridViewCellStyle();
                                style.BackColor = Color.LightGray;
                                dangling_row.DefaultCellStyle = style;
                                // Read-only stops edits and also stops a later one-row-to-two-row
                                // change from claiming this row.
                                dangling_row.ReadOnly = true;
                            }
                        }
                        else
                        {
                            after.Type = before.Type;
                            return;
                        }
                    }
                    else
                    {
                        after.Type = before.Type;
                        return;
                    }
                }
            }

            // 32-bit --> 16-bit
            if ((before.Type.Type == TYPE_CODE.UINT32) ||
                (before.Type.Type == TYPE_CODE.INT32) ||
                (before.Type.Type == TYPE_CODE.FLOAT32))
            {
                // Two-row to one-row undoes the pairing; the following row must be this row's own
                // second half, confirmed by its address, a two-row type and a NULL code.
                if ((after.Type.Type == TYPE_CODE.UINT16) ||
                    (after.Type.Type == TYPE_CODE.INT16) ||
                    (after.Type.Type == TYPE_CODE.INT32_ENRON) ||
                    (after.Type.Type == TYPE_CODE.UINT32_ENRON) ||
                    (after.Type.Type == TYPE_CODE.FLOAT32_ENRON))
                {
                    // Need to unhide the next row
                    if ((registerTable.RowCount > 0) && (row < registerTable.RowCount - 1))
                    {
                        DataGridViewRow dangling_row = registerTable.Rows[row + 1];

                        mbreg dummy_mbreg = (mbreg)dangling_row.DataBoundItem;

                        if (dummy_mbreg.AddressValue == (after.AddressValue + 1))
                        {
                            if ((dummy_mbreg.Type == sfReg.t32bit_uint)
                                || (dummy_mbreg.Type == sfReg.t32bit_int)
                                || (dummy_mbreg.Type == sfReg.t32bit_float))
                            {
                                if (TYPE_CODE.NULL == dummy_mbreg.RegValue.TYPE_CODE)
                                {
                                    // Restores the partner as an editable UINT16 row and reverses
                                    // the earlier shift: the partner gets back the low word, this
                                    // row's low word becomes the old high word, and the word
                                    // stashed in the partner's high half returns as this row's
                                    // high word. Example: FLOAT32 1.0 splits into 0x3F80 here and
                                    // 0x0000 in the next row.
                                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                                    style.BackColor = Color.White;
                                    dangling_row.DefaultCellStyle = style;
                                    dangling_row.ReadOnly = false;

                                    // 2nd row becomes a 16-bit value..
                                    dummy_mbreg.Type = sfReg.t16bit_uint;
                                    dummy_mbreg.RegValueType = TYPE_CODE.UINT16;
                                    // High becomes low..
                                    dummy_mbreg.RegValue.UINT16_0 = after.RegValue.UINT16_0;
                                    // Low becomes high
                                    after.RegValue.UINT16_0 = after.RegValue.UINT16_1;
                                    // Unused becomes low
                                    after.RegValue.UINT16_1 = dummy_mbreg.RegValue.UINT16_1;
                                    // Disable 2nd register
                                    after.RegValueType = after.Type.Type;
                                }
                                else
                                {
                                    // cannot perform this operation
                                    after.Type = before.Type;
                                    // A partner with a non-NULL code is not this row's hidden
                                    // half, so the split is refused.
                                    return;
                                }
                            }
                            else
                            {
                                after.Type = before.Type;
                                return;
                            }
                        }
                        else
                        {
                            after.Type = before.Type;
                            return;
                        }
                    }
                    else
                    {
                        after.Type = before.Type;
                        return;
                    }
                }
            }
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This table allows the user to read/write Modbus register data to the remote Modbus device. It is useful for testing and for writing configuration/settings to the remote device.", "Description", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region CLASS_DECLARE
        //a structure (inside a class): reads/writes to holding registers, manipulates union as desired
        public class mbreg : INotifyPropertyChanged
        {
            /// <summary>
            /// Raised by the Type, AddressFormat, RegValue, RegValueType and RegValueFormat setters
            /// so the bound grid redraws the named column.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The combo choice; the type code inside regval can differ from it, being NULL on a
            /// greyed second half.
            /// </summary>
            private mbtype type;
            private int addr;
            private mbreg_struct regval;
            /// <summary>
            /// This format applies to the address only; the value's format lives in regval.
            /// </summary>
            private DISPLAY_FORMAT format;

            public mbreg(mbtype _type, int _address, DISPLAY_FORMAT addr_format, uint _regvalue, DISPLAY_FORMAT regvalue_format)
            {
                addr = _address;
                type = _type;
                format = addr_format;
                regval = new mbreg_struct();
                // The whole 32-bit word is set, so both halves start from _regvalue, and the type
                // code is copied from the mbtype.
                regval.mbreg_struct_init(_regvalue, type.Type, regvalue_format);
            }

            public mbreg(mbreg src)
            {
                addr = src.addr;
                type = src.type;
                // mbreg_struct is a class, so the copy shares src's value object; only type,
                // address and address format are independent, which is why callers compare just
                // Type.
                regval = src.regval;
                format = src.format;
            }

            public mbtype Type
            {
                get { return type; }
                set { type = value; this.NotifyPropertyChanged("Type"); }
            }

            /// <summary>
            /// Formatted address for the grid, e.g. 300 shows as "300" or "0x012C".
            /// </summary>
            public string Address
            {
                get
                {
                    if (DISPLAY_FORMAT.DECIMAL == format) return addr.ToString();
                    else return "0x" + addr.ToString("X4");
                }
            }

            /// <summary>
            /// Raw address used by ChangetoNewType to check that two rows are adjacent; setting it
            /// raises no change event.
            /// </summary>
            public int AddressValue
            {
                get { return addr; }
                set { addr = value; }
            }

            public DISPLAY_FORMAT AddressFormat
            {
                get { return format; }
                set { format = value; this.NotifyPropertyChanged("Address"); }
            }

            /// <summary>
            /// Text of the value in the row's type and format, and parsing of edited text back into
            /// the union.
            /// </summary>
            public string Value
            {
                get
                {
                    return regval.ToString();
                }

                set
                {
                    // Decimal text uses TryParse and hex text uses Convert with base 16, which
                    // also accepts a leading "0x", so displayed hex text reads back as written.
                    // Text that fails either way leaves the stored value unchanged, and no change
                    // event is raised here.
                    switch (RegValueType)
                    {
                        case TYPE_CODE.UINT16:
                            if (DISPLAY_FORMAT.DECIMAL == RegValue.DISPLAY_FORMAT)
                            {
                                ushort dummyVal;
                                if (ushort.TryParse(value, out dummyVal))
                                {
                                    RegValue.UINT16_0 = dummyVal;
                                }
                            }
                            else
                            {
                                try
                                {
                                    RegValue.UINT16_0 = Convert.ToUInt16(value, 16);
                                }
                                catch { }
                            }
                            break;

                        case TYPE_CODE.INT16:
                            if (DISPLAY_FORMAT.DECIMAL == RegValue.DISPLAY_FORMAT)
                            {
                                Int16 dummyVal;
                                if (Int16.TryParse(value, out dummyVal))
                                {
                                    RegValue.INT16_0 = dummyVal;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Base-16 parsing of 16-bit text is two's complement, e.g.
                                    // "FFFF" stores -1.
                                    RegValue.INT16_0 = Convert.ToInt16(value, 16);
                                }
                                catch { }
                            }
                            break;

                        case TYPE_CODE.UINT32:
                        case TYPE_CODE.UINT32_ENRON:
                            if (DISPLAY_FORMAT.DECIMAL == RegValue.DISPLAY_FORMAT)
                            {
                                uint dummyVal;
                                if (uint.TryParse(value, out dummyVal))
                                {
                                    RegValue.ULONG32_0 = dummyVal;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Writes all 32 bits, which for UINT32 covers both halves of
                                    // the pair's value.
                                    RegValue.ULONG32_0 = Convert.ToUInt32(value, 16);
                                }
                                catch { }
                            }
                            break;

                        case TYPE_CODE.INT32:
                        case TYPE_CODE.INT32_ENRON:
                            if (DISPLAY_FORMAT.DECIMAL == RegValue.DISPLAY_FORMAT)
                            {
                                int dummyVal;
                                if (int.TryParse(value, out dummyVal))
                                {
                                    RegValue.LONG32_0 = dummyVal;
                                }
                            }
                            else
                            {
                                try
                                {
                                    RegValue.LONG32_0 = Convert.ToInt32(value, 16);
                                }
                                catch { }
                            }
                            break;

                        case TYPE_CODE.FLOAT32:
                        case TYPE_CODE.FLOAT32_ENRON:
                            if (DISPLAY_FORMAT.DECIMAL == RegValue.DISPLAY_FORMAT)
                            {
                                // This parse and ToString both use the current culture, so the
                                // displayed decimal text reads back.
                                float dummyVal;
                                if (float.TryParse(value, out dummyVal))
                                {
                                    RegValue.FLOAT32_0 = dummyVal;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Hex text for floats is the raw bit pattern, e.g.
                                    // "0x3F800000" stores 1.0.
                                    byte[] bytes = BitConverter.GetBytes(Convert.ToUInt32(value, 16));
                                    RegValue.FLOAT32_0 = BitConverter.ToSingle(bytes, 0);
                                }
                                catch { }
                            }
                            break;

                        default:
                            // A NULL code, as on a greyed second half, only zeroes its low word.
                            RegValue.UINT16_0 = 0;
                            break;
                    }
                }
            }

            /// <summary>
            /// Replacing the whole union raises a Value change; assigning its fields through the
            /// getter does not, which is why GUI_setRegisterValues calls ResetItem.
            /// </summary>
            public mbreg_struct RegValue
            {
                get { return regval; }
                set { regval = value; this.NotifyPropertyChanged("Value"); }
            }
            /// <summary>
            /// The type code inside the union decides how Value formats and parses the bits.
            /// </summary>
            public TYPE_CODE RegValueType
            {
                get { return regval.TYPE_CODE; }
                set { regval.TYPE_CODE = value; this.NotifyPropertyChanged("Value"); }
            }
            public DISPLAY_FORMAT RegValueFormat
            {
                get { return regval.DISPLAY_FORMAT; }
                set { regval.DISPLAY_FORMAT = value; this.NotifyPropertyChanged("Value"); }
            }

            /// <summary>
            /// Does nothing when nothing is subscribed.
            /// </summary>
            private void NotifyPropertyChanged(string name)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Explicit layout turns these fields into a union: the two words at offsets 0 and 2 share
        /// storage with the 32-bit unsigned, signed and float values at offset 0. On a
        /// little-endian machine UINT16_0 is the low word, e.g. ULONG32_0 = 0x12345678 gives
        /// UINT16_0 0x5678 and UINT16_1 0x1234.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public class mbreg_struct
        {
            //union
            [field: FieldOffset(0)] private UInt16 uint16_0;
            [field: FieldOffset(2)] private UInt16 uint16_1;

            [field: FieldOffset(0)] private Int16 int16_0;
            [field: FieldOffset(2)] private Int16 int16_1;

            [field: FieldOffset(0)] private UInt32 ulong32_0;

            [field: FieldOffset(0)] private Int32 long32_0;

            [field: FieldOffset(0)] private float float32_0;

            /// <summary>
            /// Type code and display format sit past the 4 bytes of value, so changing them never
            /// alters the value bits.
            /// </summary>
            [field: FieldOffset(4)] private TYPE_CODE type_code;
            [field: FieldOffset(8)] private DISPLAY_FORMAT format;

            public UInt16 UINT16_0 { get { return uint16_0; } set { uint16_0 = value; } }
            public UInt16 UINT16_1 { get { return uint16_1; } set { uint16_1 = value; } }

            public Int16 INT16_0 { get { return int16_0; } set { int16_0 = value; } }
            public Int16 INT16_1 { get { return int16_1; } set { int16_1 = value; } }

            public UInt32 ULONG32_0 { get { return ulong32_0; } set { ulong32_0 = value; } }

            public Int32 LONG32_0 { get { return long32_0; } set { long32_0 = value; } }

            public float FLOAT32_0 { get { return float32_0; } set { float32_0 = value; } }

            public TYPE_CODE TYPE_CODE { get { return type_code; } set { type_code = value; } }
            public DISPLAY_FORMAT DISPLAY_FORMAT { get { return format; } set { format = value; } }

            /// <summary>
            /// Sets all 32 bits at once along with the type code and format.
            /// </summary>
            public void mbreg_struct_init(uint value, TYPE_CODE type, DISPLAY_FORMAT value_format)
            {
                this.ulong32_0 = value;
                this.type_code = type;
                this.format = value_format;
            }

            /// <summary>
            /// Formats by type code: 16-bit types read only the low word, 32-bit and Enron types
            /// read all 32 bits, and any other code, such as NULL, gives an empty string.
            /// </summary>
            public override string ToString()
            {
                switch (type_code)
                {
                    case TYPE_CODE.UINT16:
                        {
                            if (DISPLAY_FORMAT.DECIMAL == format)
                            {
                                return uint16_0.ToString();
                            }
                            else
                            {
                                return "0x" + uint16_0.ToString("X4");
                            }
                        }

                    case TYPE_CODE.INT16:
                        {
                            if (DISPLAY_FORMAT.DECIMAL == format)
                            {
                                return int16_0.ToString();
                            }
                            else
                            {
                                // For a negative INT16 the X4 format gives its 16-bit two's
                                // complement, e.g. -1 shows as "0xFFFF".
                                return "0x" + int16_0.ToString("X4");
                            }
                        }

                    case TYPE_CODE.UINT32:
                    case TYPE_CODE.UINT32_ENRON:
                        {
                            if (DISPLAY_FORMAT.DECIMAL == format)
                            {
                                return ulong32_0.ToString();
                            }
                            else
                            {
                                return "0x" + ulong32_0.ToString("X8");
                            }
                        }

                    case TYPE_CODE.INT32:
                    case TYPE_CODE.INT32_ENRON:
                        {
                            if (DISPLAY_FORMAT.DECIMAL == format)
                            {
                                return long32_0.ToString();
                            }
                            else
                            {
                                return "0x" + long32_0.ToString("X8");
                            }
                        }

                    case TYPE_CODE.FLOAT32:
                    case TYPE_CODE.FLOAT32_ENRON:
                        {
                            if (DISPLAY_FORMAT.DECIMAL == format)
                            {
                                // Infinities are spelled out so the text does not depend on the
                                // culture's infinity symbol.
                                if (float.IsNegativeInfinity(float32_0))
                                {
                                    return "-Infinity";
                                }
                                if (float.IsPositiveInfinity(float32_0))
                                {
                                    return "Infinity";
                                }
                                return float32_0.ToString();
                            }
                            else
                            {
                                // GetBytes returns the machine's byte order; on a little-endian
                                // machine the reverse puts the most significant byte first, e.g.
                                // 1.0 shows as "0x3F800000".
                                byte[] bytes = BitConverter.GetBytes(float32_0);
                                Array.Reverse(bytes);
                                StringBuilder sb = new StringBuilder();
                                foreach (byte b in bytes)
                                {
                                    sb.Append(b.ToString("X2"));
                                }
                                return "0x" + sb.ToString();
                            }
                        }

                    default:
                        return "";
                }
            }
        }
        #endregion
	}
}
