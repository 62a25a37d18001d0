/*
 * Drives a chemical injection controller over a serial port. Opening a port starts a background
 * reader thread, and each line it receives reaches StringParser. StringParser reads that line
 * according to curCommand, the reply currently awaited, and fills mbconfiglist, the settings boxes
 * and cic_data, which holds one entry per controller. Offline mode unlocks the controls with no
 * port open, so settings can be edited, imported and exported. importSettings and exportSettings
 * copy the boxes to and from an XML settings file, writing to the controller or reading it back
 * first when online. curCommand must be set before a command is sent, because lines that arrive
 * while it is NONE are dropped.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmChemInj : Form, IToolkitForm, ImportExport_PrimarySettings, ImportExport_ChemInj
    {
        #region Members

        /// <summary>
        /// Created unopened in the constructor. openButton_Click opens it, and the close button and
        /// FormClosing close it. SerialReader reads from it and SendString writes to it.
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// A new thread is made on each open. It is a background thread, so it does not keep the
        /// process alive when the form goes away.
        /// </summary>
        private Thread reader;
        /// <summary>
        /// The reader loop re-reads this flag through a lambda, so clearing it is how the reader is
        /// told to stop.
        /// </summary>
        private bool serialReaderEnabled = false;

        /// <summary>
        /// The command mbcommand waits on. Only StringParser sets it back to NONE or ABORT.
        /// </summary>
        public CICommand curCommand = CICommand.NONE;

        // Oil or gas, as the INFO reply reports it; switchType changes it.
        private Chem_Inj_Data.CIC_TYPE curType = Chem_Inj_Data.CIC_TYPE.OIL;
        // One entry per controller: "cic N show" fills entry N.
        private Chem_Inj_Data[] cic_data = new Chem_Inj_Data[] { new Chem_Inj_Data(), new Chem_Inj_Data() };
        // The controller shown in reportlist and the relay and error boxes.
        private int curController = 0;
        // The controller whose "cic N show" reply is being read, from its "controller =" line.
        private int showController = 0;

        // Set from the INFO reply.
        private bool radio_detected = false;
        private bool radio_bootload_supported = true;
        /// <summary>
        /// Both stay false until a Radio Firmware line is parsed. A version that fails to parse
        /// leaves d at 0, so both end up false.
        /// </summary>
        private bool radio_corpID_supported = false;
        private bool range_mode_supported = false;

        /// <summary>
        /// Matches StringParser's signature so that it can be passed to SerialLink.ReadLines.
        /// </summary>
        private delegate void StringDelegate(string msg);

        #endregion

        #region interface

        /// <summary>
        /// This window has no such control, so the interface member returns null.
        /// </summary>
        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }

        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        public frmSettingsLoad loadSettings { get; set; }

        public frmSettingsSave saveSettings { get; set; }

        #endregion

        #region ctor

        /// <summary>
        /// InitializeComponent runs first because every later step touches controls. fillCICData
        /// draws controller 0 from the default Chem_Inj_Data before anything has been read.
        /// </summary>
        public frmChemInj()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            // The title comes from the product name table, indexed by the device enum.
            this.Text = ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.ChemInjControllerV3];

            // The port gets its settings only when SerialLink.Open is called.
            serialPort = new SerialPort();
            fillcombox();
            fillCICData(curController);
            // Nothing can be sent until a port is opened.
            lockButtons();
        }

        #endregion

        #region Serial port

        /// <summary>
        /// Fills comList with the port names and selects the first.
        /// </summary>
        private void fillcombox()
        {
            SerialLink.FillPortList(comList, null);
        }

        /// <summary>
        /// Opens the chosen port (9600 8N1, the rate get_baudbox falls back to) and starts the
        /// reader. The controls are unlocked as for a connected device; Connect then reads it.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            // An empty text means no port was listed or chosen.
            if (comList.Text != "")
            {
                try
                {
                    // If Open throws, none of the later steps run, so the port list stays enabled
                    // and the buttons stay locked.
                    SerialLink.Open(serialPort, comList.Text);
                    mbstatuslabel.Text = serialPort.PortName + " Open";
                    // The port choices are disabled while open so the same port cannot be opened
                    // twice; the close button enables them again.
                    comList.Enabled = openButton.Enabled = offlineButton.Enabled = false;
                    // The flag is set before the thread starts, so the reader's first check
                    // already sees true.
                    serialReaderEnabled = true;
                    reader = new Thread(new ThreadStart(SerialReader));
                    reader.IsBackground = true;
                    reader.Start();
                    unlockButtons();
                }
                catch (Exception)
                {
                    mbstatuslabel.Text = "Failed to Open " + serialPort.PortName;
                }
            }
            else
            {
                mbstatuslabel.Text = "No COM port selected";
            }
        }

        private void mbcloseButton_Click(object sender, EventArgs e)
        {
            // The reader is stopped and its pending calls processed before the port is closed.
            serialReaderEnabled = false;
            Application.DoEvents();
            // The guard lets Close run safely when the port never opened or is already closed.
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            mbstatuslabel.Text = serialPort.PortName + " Closed";
            // Offline is offered again together with the port list.
            comList.Enabled = openButton.Enabled = offlineButton.Enabled = true;
            lockButtons();
        }

        /// <summary>
        /// Offline, the settings can be edited (and loaded or saved) with no port open; pressed
        /// again, the port list is offered again.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e)
        {
            // The button's own text holds the mode: "Offline" means the form is online now and the
            // press goes offline.
            if (offlineButton.Text == "Offline")
            {
                offlineButton.Text = "Online";
                mbstatuslabel.Text = "Offline Mode";
                comList.Enabled = openButton.Enabled = false;
                unlockButtons();
            }
            else
            {
                offlineButton.Text = "Offline";
                // The list is refilled so that ports attached while offline appear.
                fillcombox();
                mbstatuslabel.Text = "No COM Port Open";
                comList.Enabled = openButton.Enabled = true;
                lockButtons();
            }
        }

        /// <summary>
        /// This forces the phase locally; the Phase line of a later INFO reply can change it again.
        /// </summary>
        private void oilModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switchType(Chem_Inj_Data.CIC_TYPE.OIL);
        }

        private void gasModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switchType(Chem_Inj_Data.CIC_TYPE.GAS);
        }

        /// <summary>
        /// Unlike the close button, no DoEvents is run here before the port is closed.
        /// </summary>
        private void frmChemInj_FormClosing(object sender, FormClosingEventArgs e)
        {
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        /// <summary>
        /// Runs on the reader thread. The lambda lets ReadLines re-check serialReaderEnabled as it
        /// goes, so clearing the flag ends the loop.
        /// </summary>
        private void SerialReader()
        {
            SerialLink.ReadLines(serialPort, () => serialReaderEnabled, this, new StringDelegate(StringParser));
        }

        /// <summary>
        /// Sends a command line, ended by a carriage return.
        /// </summary>
        public void SendString(string s)
        {
            // Setting curCommand is left to the caller; a reply that arrives while it is still
            // NONE is ignored.
            SerialLink.WriteLine(serialPort, s);
        }

        #endregion

        #region Reply parser

        /// <summary>
        /// Parses one reply line by the pending curCommand. Each case sets curCommand to NONE on
        /// the line that ends its reply, or to ABORT when the controller refuses the command.
        /// </summary>
        private void StringParser(string s)
        {
            const char cr = '\r';
            const char nl = '\n';

            char[] delim1 = new char[] { ' ' };
            char[] delim2 = new char[] { ':' };
            char[] delim3 = new char[] { '=' };
            string[] parse;

            // Removes a trailing CR and LF in any order, e.g. "clock = 5\r\n" becomes "clock = 5".
            string line = s.TrimEnd(new char[] { cr, nl });

            // Every '>' becomes a space, not only a leading prompt, and the trim then removes edge
            // spaces, e.g. "> clock = 5" becomes "clock = 5".
            line = line.Replace('>', ' ');
            line = line.Trim();

            // With NONE or ABORT pending, every line falls to the default and is dropped.
            switch (curCommand)
            {
                case CICommand.INFO:
                    if (line.Contains("Device Name"))
                    {
                        // A value that itself contains ':' gives more than two parts, and the line
                        // is skipped.
                        parse = line.Split(delim2);
                        if (parse.Length != 2) break;
                        parse[1] = parse[1].Trim();
                        // The comparison is exact after the trim. On a match nothing changes and
                        // INFO keeps reading.
                        if (parse[1] != "CHEMICAL INJECTION CONTROLLER V3")
                        {
                            // Another device aborts INFO, so the remaining INFO lines are ignored.
                            curCommand = CICommand.ABORT;
                            string confirmation_msg = "A different device type has been detected.\n\nPlease confirm that the connected device is a Chemical Injection Controller\n\nDetails:\n  Supported Device Type: CHEMICAL INJECTION CONTROLLER V3\n  Detected Device Type  : " + parse[1];
                            MessageBox.Show(confirmation_msg, "Device Type Conflict", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else if (line.Contains("Vendor"))
                    {
                        parse = line.Split(delim2);
                        if (parse.Length != 2) break;
                        ToolkitLocale.HandleVendorName(this, parse[1].Trim());
                    }
                    else if (line.Contains("Phase"))
                    {
                        // "Phase: OIL" or "Phase: GAS": the whole device runs in one of them.
                        parse = line.Split(delim2);
                        // Enum.TryParse is case-sensitive here, so "OIL" parses but "Oil" fails
                        // and the line is ignored.
                        if (parse.Length != 2 || !Enum.TryParse(parse[1].Trim(), out Chem_Inj_Data.CIC_TYPE type)) break;
                        switchType(type);
                    }
                    else if (line.Contains("AP Firmware"))
                    {
                        parse = line.Split(delim2);
                        if (parse.Length != 2) break;
                        // A leading 'r' is stripped, e.g. "r2.48" is shown as "2.48".
                        mbconfiglist.Items[4].SubItems[1].Text = parse[1].Trim().TrimStart(new char[] { 'r' });
                    }
                    else if (line.Contains("Radio Firmware"))
                    {
                        parse = line.Split(delim2);
                        if (parse.Length != 2) break;
                        parse[1] = parse[1].Trim().TrimStart(new char[] { 'r' });
                        mbconfiglist.Items[5].SubItems[1].Text = parse[1];
                        // A controller without a radio reports no version number here. Radio
                        // firmware 2.40 answers the corporate ID in "radio show", 2.48 has range
                        // mode.
                        radio_detected = decimal.TryParse(parse[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal d);
                        radio_corpID_supported = (d >= 2.40M);
                        range_mode_supported = (d >= 2.48M);
                        // INFO ends on this line, so any INFO line that comes after it is ignored.
                        curCommand = CICommand.NONE;
                    }
                    break;
                case CICommand.PROGRAM_LIST:
                case CICommand.PROGRAM_ID:
                case CICommand.PROGRAM_BAUD:
                case CICommand.PROGRAM_UART:
                    // "program list" prints the baud rate, the UART mode and then the Modbus ID,
                    // which ends it. "program baud" and "program uart" answer with their own line.
                    if (line.Contains("Baud Rate"))
                    {
                        // Empty parts are removed, so "Baud Rate: 9600" gives two parts.
                        // int.TryParse allows the leading space left in " 9600".
                        parse = line.Split(delim2, StringSplitOptions.RemoveEmptyEntries);
                        if (parse.Length != 2 || !int.TryParse(parse[1], out int baud)) break;
                        set_baudbox(baud);
                        // For "program list" the baud line does not end the reply; it waits for
                        // the Modbus ID line.
                        if (curCommand == CICommand.PROGRAM_BAUD) curCommand = CICommand.NONE;
                    }
                    else if (line.Contains("UART"))
                    {
                        // The mode is two hex digits, as setUART sends it.
                        parse = line.Split(delim2, StringSplitOptions.RemoveEmptyEntries);
                        // Parsed as hex, e.g. "1C" gives 28, which set_uartbox then receives.
                        if (parse.Length != 2 || !int.TryParse(parse[1].Trim(), System.Globalization.NumberStyles.HexNumber, null, out int uart)) break;
                        set_uartbox(uart);
                        if (curCommand == CICommand.PROGRAM_UART) curCommand = CICommand.NONE;
                    }
                    else if (line.Contains("MODBUS Slave ID"))
                    {
                        parse = line.Split(delim2, StringSplitOptions.RemoveEmptyEntries);
                        // An ID outside 0 to 255 fails byte.TryParse, so nothing is shown and the
                        // command stays pending.
                        if (parse.Length != 2 || !byte.TryParse(parse[1], out byte val)) break;
                        mbconfiglist.Items[1].SubItems[1].Text = val.ToString();
                        modbusidbox.Text = val.ToString();
                        if (curCommand == CICommand.PROGRAM_LIST || curCommand == CICommand.PROGRAM_ID) curCommand = CICommand.NONE;
                    }
                    break;
                case CICommand.DEVNAME:
                    if (line.Contains("DEVICE NAME set to"))
                    {
                        // "DEVICE NAME set to PUMP1" splits into 5 tokens. A name containing
                        // spaces gives more than five, matches neither count below and leaves
                        // DEVNAME pending.
                        parse = line.Split(delim1);
                        // Four tokens is the bare "DEVICE NAME set to" with no name.
                        if (parse.Length == 4)
                        {
                            mbconfiglist.Items[2].SubItems[1].Text = "not set";
                            nodenamebox.Text = "";
                            curCommand = CICommand.NONE;
                            break;
                        }
                        if (parse.Length == 5)
                        {
                            mbconfiglist.Items[2].SubItems[1].Text = parse[4].Trim();
                            nodenamebox.Text = parse[4].Trim();
                            curCommand = CICommand.NONE;
                        }
                    }
                    break;
                case CICommand.RADIO_SHOW:
                    if (line.Contains("Radio group select"))
                    {
                        parse = line.Split(delim1);
                        // The value is the fourth space-separated token. A value outside
                        // radiogroupbox's item range leaves both the box and the list unchanged.
                        if (parse.Length < 4 || !int.TryParse(parse[3], out int groupval)) break;
                        if ((groupval >= 0) && (groupval < radiogroupbox.Items.Count))
                        {
                            radiogroupbox.SelectedIndex = groupval;
                            mbconfiglist.Items[10].SubItems[1].Text = groupval.ToString();
                        }
                    }
                    else if (line.Contains("radio_power ="))
                    {
                        parse = line.Split(delim3);
                        if (parse.Length != 2 || !ushort.TryParse(parse[1].Trim(), out ushort power)) break;
                        // The power is printed unsigned; -20 (65516) is Short Range, anything else
                        // Long Range.
                        if ((short)power == -20)
                        {
                            mbconfiglist.Items[11].SubItems[1].Text = "Short Range";
                            radiorangebox.SelectedIndex = 1;
                        }
                        else
                        {
                            mbconfiglist.Items[11].SubItems[1].Text = "Long Range";
                            radiorangebox.SelectedIndex = 0;
                        }
                    }
                    else if (line.Contains("radio_mode ="))
                    {
                        parse = line.Split(delim3);
                        if (parse.Length != 2 || !uint.TryParse(parse[1].Trim(), out uint mode)) break;
                        // Only mode 1 is remote; any other number gets the label at index 4.
                        mbconfiglist.Items[8].SubItems[1].Text = sfSettings.strRadioMode[(1 == mode) ? 1 : 4];
                    }
                    else if (line.Contains("node_address ="))
                    {
                        parse = line.Split(delim3);
                        if (parse.Length != 2) break;
                        // The address is shown as sent, with no parsing.
                        mbconfiglist.Items[6].SubItems[1].Text = parse[1].Trim();
                    }
                    else if (line.Contains("corporate ID ="))
                    {
                        parse = line.Split(delim3);
                        if (parse.Length != 2) break;
                        mbconfiglist.Items[7].SubItems[1].Text = parse[1].Trim();
                    }
                    else if (line.Contains("network ="))
                    {
                        parse = line.Split(delim3);
                        if (parse.Length != 2) break;
                        // The network is reported as 16 plus the list index, with trailing dashes.
                        if (!int.TryParse(parse[1].Trim().TrimEnd(new char[] { '-' }), out int networkid)) break;
                        // Worked: "19--" trims to 19, and (19-16)%8 = 3. 27 also gives 3. A value
                        // below 16 gives a negative remainder, e.g. 5 gives -3, which fails the
                        // range check.
                        int n = (networkid - 16) % 8;
                        if ((n >= 0) && (n < radionetworkbox.Items.Count))
                        {
                            radionetworkbox.SelectedIndex = n;
                            mbconfiglist.Items[9].SubItems[1].Text = n.ToString();
                        }
                    }
                    else if (line.Contains("uart1_baud ="))
                    {
                        // The last line of "radio show".
                        curCommand = CICommand.NONE;
                    }
                    break;
                case CICommand.CHECKIN_INTERVAL:
                    if (line.Contains("Checkin Interval set to"))
                    {
                        // "Checkin Interval set to N seconds": six tokens, the interval at index 4.
                        parse = line.Split(delim1);
                        if (parse.Length != 6) break;
                        // An interval that fails to parse still ends the command, leaving the box
                        // unchanged.
                        if (ushort.TryParse(parse[4], out ushort val))
                        {
                            mbconfiglist.Items[12].SubItems[1].Text = val.ToString() + " seconds";
                            checkinbox.Text = val.ToString();
                        }
                        curCommand = CICommand.NONE;
                    }
                    break;
                case CICommand.CLOCK:
                    if (line.Contains("clock ="))
                    {
                        parse = line.Split(delim3);
                        if (parse.Length != 2) break;
                        // The clock text is shown as received.
                        clocklabel.Text = parse[1].Trim();
                        curCommand = CICommand.NONE;
                    }
                    else if (line.Contains("invalid"))
                    {
                        // Firmware without a clock refuses the command; the connect goes on.
                        curCommand = CICommand.ABORT;
                    }
                    break;
                case CICommand.CIC_SHOW:
                    // Refusal is tested before the split, so an "invalid" line aborts instead of
                    // being read as a value.
                    if (line.Contains("invalid"))
                    {
                        curCommand = CICommand.ABORT;
                        break;
                    }
                    // One "name = value" line per value, starting with "controller = N" and
                    // ending with "calibration = ACTIVE|IDLE".
                    parse = line.Split(delim3);
                    if (parse.Length != 2) break;
                    parse[0] = parse[0].Trim();
                    parse[1] = parse[1].Trim();
                    // The entry is picked before the switch, so the "controller" line itself
                    // writes nothing and later lines go to the new index. An out-of-range
                    // controller number keeps the previous index.
                    Chem_Inj_Data cic = cic_data[showController];
                    switch (parse[0])
                    {
                        case "controller":
                            if (int.TryParse(parse[1], out int index) && index >= 0 && index < cic_data.Length) showController = index;
                            break;
                        case "mode":
                            // The number is cast straight to the operating-mode enum.
                            if (byte.TryParse(parse[1], out byte mode)) cic.mode = (Chem_Inj_Data.CIC_OP_MODE)mode;
                            break;
                        // A value that fails to parse leaves the field at zero, because TryParse
                        // assigns its out parameter default on failure. The same holds for every
                        // numeric field below.
                        case "POT": ushort.TryParse(parse[1], out cic.POT); break;
                        case "POI": ushort.TryParse(parse[1], out cic.POI); break;
                        case "prod_rate": ushort.TryParse(parse[1], out cic.ProdRate); break;
                        case "dosing_amount": ushort.TryParse(parse[1], out cic.DosingAmount); break;
                        case "dosing_units": cic.dosingUnits = parse[1]; break;
                        case "error_status": ushort.TryParse(parse[1], out cic.ErrorStatus); break;
                        case "calc_POT": ushort.TryParse(parse[1], out cic.calcPOT); break;
                        case "calc_POI": ushort.TryParse(parse[1], out cic.calcPOI); break;
                        case "hours_since_cal": ushort.TryParse(parse[1], out cic.hoursSinceCal); break;
                        case "internal_temp": short.TryParse(parse[1], out cic.internalTemp); break;
                        case "analog_uA": ushort.TryParse(parse[1], out cic.analog_uA); break;
                        case "analog_mV": ushort.TryParse(parse[1], out cic.analog_mV); break;
                        case "tank_level": ushort.TryParse(parse[1], out cic.tankLevel); break;
                        case "analog_scaled": float.TryParse(parse[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out cic.analog_scaled); break;
                        case "tank_vol": float.TryParse(parse[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out cic.tankVol); break;
                        case "vol_pumped_this_period": float.TryParse(parse[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out cic.volPumpedThisPeriod); break;
                        case "vol_pumped_last_period": float.TryParse(parse[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out cic.volPumpedLastPeriod); break;
                        // Any text other than exactly "ON" gives false; valve and aux follow the
                        // same exact-match rule.
                        case "pump": cic.pumpOn = (parse[1] == "ON"); break;
                        case "valve": cic.valveClosed = (parse[1] == "CLOSED"); break;
                        case "aux": cic.auxOn = (parse[1] == "ON"); break;
                        case "calibration":
                            cic.calActive = (parse[1] == "ACTIVE");
                            // isValid is set only on this closing line, once the whole entry has
                            // been read.
                            cic.isValid = true;
                            // Only the controller on show is redrawn; the other one is drawn
                            // when it is selected.
                            if (showController == curController)
                            {
                                fillCICData(curController);
                                fillCICRelayStatus(curController);
                                fillCICErrorStatus(curController);
                            }
                            curCommand = CICommand.NONE;
                            break;
                    }
                    break;
                case CICommand.RADIO:
                    // "NOT CONNECTED" also contains "CONNECTED", so it is tested first.
                    if (line.Contains("NOT CONNECTED"))
                    {
                        mbconfiglist.Items[3].SubItems[1].Text = "DISCONNECTED";
                        curCommand = CICommand.NONE;
                    }
                    else if (line.Contains("RSSI="))
                    {
                        parse = line.Split(delim3);
                        // The value must fit an sbyte (-128 to 127), e.g. "RSSI=-67" shows
                        // "Connected -67dBm". "RSSI=" is tested before "CONNECTED", and this line
                        // does not end the reply.
                        if (parse.Length != 2 || !sbyte.TryParse(parse[1], out sbyte i)) break;
                        mbconfiglist.Items[3].SubItems[1].Text = "Connected " + i.ToString() + "dBm";
                    }
                    else if (line.Contains("CONNECTED"))
                    {
                        // This keeps an RSSI text written earlier and only replaces "Unknown".
                        if (mbconfiglist.Items[3].SubItems[1].Text == "Unknown")
                        {
                            mbconfiglist.Items[3].SubItems[1].Text = "CONNECTED";
                        }
                        curCommand = CICommand.NONE;
                    }
                    else if (line.Contains("* invalid operand"))
                    {
                        // A refused query ends the command and leaves the state marked unknown.
                        mbconfiglist.Items[3].SubItems[1].Text = "Unknown";
                        curCommand = CICommand.NONE;
                    }
                    break;
                case CICommand.RADIO_CAL:
                    // The spaces in the match text must appear exactly as written for the line to
                    // be recognised.
                    if (line.Contains("key         ="))
                    {
                        parse = line.Split(delim3);
                        // The key is hex after "0x"; only 0x2001 counts as calibrated.
                        if (parse[1].Length < 2 || !int.TryParse(parse[1].Trim().Substring(2), System.Globalization.NumberStyles.HexNumber, null, out int key))
                        {
                            break;
                        }
                        // Any key that parses ends the wait; the warning only adds a notice when
                        // the key differs.
                        curCommand = CICommand.NONE;
                        if (key != 0x2001)
                        {
                            MessageBox.Show("Radio is not calibrated!\nPerform calibration.", "Radio Not Calibrated", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    break;
                case CICommand.RADIO_POWER:
                    // Only this line ends the power command; every other line of the reply is
                    // ignored.
                    if (line.Contains("----power ="))
                    {
                        curCommand = CICommand.NONE;
                    }
                    break;
                case CICommand.RADIO_NETWORK:
                case CICommand.RADIO_GROUP:
                    // The network and group commands share this closing line.
                    if (line.Contains("----network group ="))
                    {
                        curCommand = CICommand.NONE;
                    }
                    break;
                case CICommand.NONE:
                default:
                    break;
            }
        }

        #endregion

        #region Controller selection

        /// <summary>
        /// Shows the chosen controller's data, read by the last connect.
        /// </summary>
        private void controller_CheckedChanged(object sender, EventArgs e)
        {
            // Radio button controller1 selects index 1; otherwise index 0 is shown.
            curController = controller1.Checked ? 1 : 0;
            fillCICData(curController);
            fillCICRelayStatus(curController);
            fillCICErrorStatus(curController);
            unlockButtons();
        }

        #endregion

        #region Import/Export

        /// <summary>
        /// Reads a CHEM_INJ_CONTROLLER settings file into the boxes, then (online) writes each
        /// setting to the controller in turn, stopping at the first that fails. Half the step is
        /// added after reading, half after writing.
        /// </summary>
        public bool importSettings(String path, int step, ProgressBar bar, bool offline)
        {
            // Worked: a step of 10 gives 5 after reading and 5 after writing. An odd step of 9
            // adds only 4 + 4.
            int localstep = step / 2;

            XMLSettings xml_Settings = new XMLSettings();
            xml_Settings.loadFromFile(path);

            // If the type attribute does not match, no box changes, nothing is added to the bar,
            // and false is returned.
            if (xml_Settings.findElementGetAttribute("settings", "type") == "CHEM_INJ_CONTROLLER")
            {
                radionetworkbox.Text = xml_Settings.findElementGetChildText("network");
                radiogroupbox.Text = xml_Settings.findElementGetChildText("group");
                radiorangebox.Text = xml_Settings.findElementGetChildText("range");
                checkinbox.Text = xml_Settings.findElementGetChildText("checkin");
                nodenamebox.Text = xml_Settings.findElementGetChildText("name");
                modbusidbox.Text = xml_Settings.findElementGetChildText("modbusid");
                uartbox.Text = xml_Settings.findElementGetChildText("uart");
                baudbox.Text = xml_Settings.findElementGetChildText("baud");

                bar.Value += localstep;

                // The baud rate goes last: the port keeps its own rate after it changes.
                if (true == offline || (setRadioNetwork() && setRadioGroup() && setRadioRange() && setCheckin()
                    && setNodeName() && setModbusID() && setUART() && setBaud()))
                {
                    bar.Value += localstep;
                    return true;
                }
            }

            // After a failed write the boxes already hold the file's values and half the step has
            // already been added.
            return false;
        }

        /// <summary>
        /// Writes the settings this window sets to a CHEM_INJ_CONTROLLER settings file. Online
        /// they are read back from the controller first. The step is added in thirds.
        /// </summary>
        public bool exportSettings(String path, int step, ProgressBar bar, bool offline)
        {
            // Worked: a step of 10 adds 3 three times, 9 in all.
            int localstep = step / 3;
            bar.Value += localstep;

            // ConnectUpdate reloads the boxes from the controller before they are saved. If it
            // fails, only the first third has been added.
            if (false == offline && false == ConnectUpdate())
            {
                return false;
            }

            bar.Value += localstep;

            XMLSettings xml_Settings = new XMLSettings();
            // This type value matches what importSettings checks, so an exported file can be
            // imported again.
            xml_Settings.addElement("settings", "type", "CHEM_INJ_CONTROLLER");

            xml_Settings.addElementwithChildText("network", radionetworkbox.Text);
            xml_Settings.addElementwithChildText("group", radiogroupbox.Text);
            xml_Settings.addElementwithChildText("range", radiorangebox.Text);
            xml_Settings.addElementwithChildText("checkin", checkinbox.Text);
            xml_Settings.addElementwithChildText("name", nodenamebox.Text);
            xml_Settings.addElementwithChildText("modbusid", modbusidbox.Text);
            xml_Settings.addElementwithChildText("uart", uartbox.Text);
            xml_Settings.addElementwithChildText("baud", baudbox.Text);

            // The last third is added only when the file saves.
            if (xml_Settings.saveToFile(path))
            {
                bar.Value += localstep;
                return true;
            }

            return false;
        }

        #endregion
    }
}
