/*
 * Window that talks to a flow totalizer device over a serial port, or works offline with no port,
 * and enables its setting controls according to the device firmware version. Opening a port starts
 * a background reader thread that collects bytes into newline-ended lines, strips terminal color
 * codes and hands each line to the UI thread, first for the debug terminal and log file and then
 * for the string parser. Outgoing commands go through SendString, which adds a carriage return and
 * waits for the output buffer to drain. The reader loop, the open and close handlers and the send
 * methods all share serialPort and the serialReaderEnabled flag. setVersionDependentFlags turns
 * the stored firmware version and engineering revision into feature flags, combo-box lists and
 * menu states.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Text;
using System.Collections.Generic;

namespace SyreMex
{
    public partial class frmTotalizerV2 : System.Windows.Forms.Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort
    {
        /// <summary>
        /// Per-window log writer, created and opened in the constructor; terminal_print writes each
        /// received line to it while it is open.
        /// </summary>
        Logger SENTINELlog;
        public SerialPort serialPort;
        /// <summary>
        /// Keeps the reader thread's loop running; set true just before the thread starts and
        /// cleared by closeButton_Click to end the loop.
        /// </summary>
        private bool serialReaderEnabled = false;
        private Thread reader;
        private frmDebug debug;
        private frmSettingsLoad loadSettings;
        private frmSettingsSave saveSettings;
        private frmTotalizerV2_daily dailyVolume;
        private frmTotalizerV2_zeroBtnOptions zeroBtnOptions;
        private frmRebootWarning rebootWarning;
        private frmTotalizerV2_displayConfig displayConfig;
        /// <summary>
        /// Volume unit lists, from shortest to longest, chosen by firmware version in
        /// setVersionDependentFlags. The first four entries are in the same order in every list, so
        /// a selected index keeps its meaning when a longer list replaces a shorter one.
        /// </summary>
        string[] volumeUnits = new string[] { "gallons", "barrels" };
        string[] volumeUnitsCubic = new string[] { "gallons", "barrels", "m³", "liters" };
        string[] volumeUnitsCubicPlus = new string[] { "gallons", "barrels", "m³", "liters", "cc", "ft³" };
        string[] volumeUnitsCubicUltra = new string[] { "gallons (gal)", "barrels (bbl)", "cubic meters (m³)", "liters (L)", "cubic centimeters (cc)", "cubic feet (ft³)", "thousand cubic feet (mcf)" };

        /// <summary>
        /// K-factor unit lists, chosen by firmware version in the same way as the volume lists.
        /// </summary>
        string[] kfactorUnits = new string[] { "gallons", "barrels" };
        string[] kfactorUnitsCubic = new string[] { "gallons", "barrels", "m³", "liters" };
        string[] kfactorUnitsCubicPlus = new string[] { "gallons", "barrels", "m³", "liters", "cc", "ft³" };
        string[] kfactorUnitsCubicUltra = new string[] { "gallons (gal)", "barrels (bbl)", "cubic meters (m³)", "liters (L)", "cubic centimeters (cc)", "cubic feet (ft³)", "thousand cubic feet (mcf)" };

        public decimal sensorOnTime = new Decimal(2);
        public SerialCommand curCommand;
        public bool alwaysOn = false;
        public bool sensorOn = false;
        /// <summary>
        /// Engineering revision, added to curAPversion as revision / 10000 when the version flags
        /// are built; zero means no revision is added.
        /// </summary>
        private decimal curEngrRevison = 0;

        public CheckBox encryptionCheckBox { get { return this.cryptoOn; } }
        /// <summary>
        /// Set while the form runs without a serial port, so the setting controls stay unlocked
        /// even though nothing is connected.
        /// </summary>
        private bool b_offline_mode = false;
        private string logName = "FLOW_TOTALIZER_V2";

        public ToolStripMenuItem websiteMenuStrip { get { return this.fenleTecWebsiteToolStripMenuItem; } }

        /// <summary>
        /// Explicit interface implementation that hands the settings import and export code the
        /// private load and save windows and lets it replace them.
        /// </summary>
        frmSettingsLoad ImportExport_PrimarySettings.loadSettings
        {
            get
            {
                return this.loadSettings;
            }

            set
            {
                this.loadSettings = value;
            }
        }
        frmSettingsSave ImportExport_PrimarySettings.saveSettings
        {
            get
            {
                return saveSettings;
            }

            set
            {
                saveSettings = value;
            }
        }


        public bool checkin_seconds_supported = false;
        public bool Expanded_Network_Groups_supported = false;
        public bool sffs_supported = false;
        public bool bLCDAlwaysOnSupported = false;
        public bool bButtonZeroOptionsSupported = false;
        public bool bResettableTotalSupported = false;
        public bool bLogRegistersSupported = false;
        public bool bMonthlyTotalsSupported = false;
        public bool bResettableModesSupported = false;
        public bool bCheckinsDisabledSupported = false;
        public bool bBatchMode = false;
        public bool bDisplayConfigSupported = false;
        public bool bLowFlowCutoffSupported = false;
        /// <summary>
        /// Main firmware version; together with curEngrRevison it decides every feature flag set in
        /// setVersionDependentFlags.
        /// </summary>
        public decimal curAPversion = 0.0m;
        int bootloader_version = 0;
        /// <summary>
        /// Starts true and is cleared only for firmware below 0.5; setVersionDependentFlags never
        /// sets it back to true.
        /// </summary>
        public bool encryption_supported = true;
        int corporateID = 0;
        string passphrase = "";
        private frmNodeFileManager nfm;
        private frmRadioStatsConfig radioStatsConfig;

        private System.ComponentModel.IContainer components;
        private MenuStrip menustrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem openDeviceManagerToolStripMenuItem;
        private ToolStripMenuItem fenleTecWebsiteToolStripMenuItem;
        private ToolStripMenuItem firmwareDownloadToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ComboBox radiogroupbox;
        private Button closeButton;
        private Button refreshButton;
        private ComboBox comList;
        private ListView configlist;
        private ColumnHeader Field;
        private ColumnHeader Value;
        private TextBox comStatus;
        private Label comSelect;
        private GroupBox comBox;
        private Button openButton;
        private Button btnConnectUpdate;
        private GroupBox settingsbox;
        private Label lblradiogroup;
        private StatusStrip statusstrip;
        private ToolStripStatusLabel statuslabel;
        private Button setradio;
        private ComboBox radionetworkbox;
        private Label lblradionetwork;
        private Button setcheckininterval;
        private ComboBox checkinbox;
        private Label lblcheckin;
        private Label lblnodename;
        private Button setnodename;
        private TextBox nodenamebox;
        private Label lblnewbatt;
        private Label lblbattlife;
        private GroupBox battlifebox;
        private ToolStripMenuItem saveSettingsToolStripMenuItem;
        private Button offlineButton;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripTextBox status;
        private MenuStrip menuStrip1;
        private ToolStripTextBox updateAvailable;
        private ToolStripTextBox radioWarning;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem debugTerminalToolStripMenuItem;
        private ToolStripMenuItem updatesToolStripMenuItem;
        private ToolStripMenuItem upgradeMainboardFirmwareToolStripMenuItem;
        private ToolStripMenuItem loadSettingsFromFileToolStripMenuItem;
        private Button setmodbusidBtn;
        private TextBox modbusidbox;
        private Label lblmodbusid;
        private GroupBox cryptoBox;
        private Button cryptoSet;
        private Label cryptoDesc;
        private CheckBox cryptoOn;
        private TextBox cryptoKey;
        private ToolStripMenuItem cryptoAP;
        private Label cryptoHelp;
        private ToolStripTextBox blUpdateAvailable;
        private GroupBox clockbox;
        private Button syncClockwithPC;
        private DateTimePicker clockselect;
        private Button setClock;
        private Label label40;
        private Button readClock;
        private Button btnSetVolumeUnits;
        private ComboBox cbVolumeUnits;
        private Label label1;
        private Button btnSetKfactorUnits;
        private ComboBox cbKfactorUnits;
        private Label label2;
        private Button btnSetTimebaseUnits;
        private ComboBox cbTimebaseUnits;
        private Label label3;
        private GroupBox unitsbox;
        private GroupBox reportedvaluesbox;
        private Button forcecheckin;
        private GroupBox parametersbox;
        private Button setContrHr;
        private Button btnSetKfactor;
        private DateTimePicker contractHour;
        private TextBox kfactor;
        private Label label4;
        private Label lblKfactor;
        private ToolStripMenuItem zeroTodaysFlowTotalToolStripMenuItem;
        private ToolStripMenuItem zeroYesterdaysFlowTotalToolStripMenuItem;
        private ToolStripMenuItem zeroAllFlowTotalsToolStripMenuItem;
        private ToolStripMenuItem dailyLogToolStripMenuItem;
        private ToolStripMenuItem LCDAlwaysOnToolStripMenuItem;
        private ToolStripMenuItem zeroBtnOptionsToolStripMenuItem;
        private ToolStripMenuItem LogViaModbusToolStripMenuItem;
        private ListView reportlist;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ToolStripMenuItem zeroResettableFlowTotalToolStripMenuItem;
        private Label lblSetDayofMonth;
        private DateTimePicker contractDayofMonth;
        private Button btnSetDayofMonth;
        private ToolStripMenuItem zeroLastMonthsFlowTotalToolStripMenuItem;
        private ToolStripMenuItem zeroThisMonthFlowTotalToolStripMenuItem;
        private ToolStripMenuItem radioStatsToolStripMenuItem;
        private ToolStripMenuItem displayConfigToolStripMenuItem;
        private Button btnSetLowFlowCutoff;
        private TextBox tbLowFlowCutoff;
        private Label lblLowFlowCutoff;
        private Label lblLowFlowCutoffUnits;
        private Label label25;

        /// <summary>
        /// Order matters here: serialPort must exist before the debug window, which is given it,
        /// and before openButton_Click, which is called at once when a port name is passed in.
        /// comList is filled first so the passed name can be put into it.
        /// </summary>
        public frmTotalizerV2(string port)
        {
            this.InitializeComponent();
            ToolkitLocale.setup(this);
            this.Text = ToolkitLocale.ProductNames[45]; //TOTALIZER

            configlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            configlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            reportlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            reportlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            fillcombox();
            lockButtons();
            serialPort = new SerialPort();
            debug = new frmDebug(this.serialPort, this.Text);
            nfm = new frmNodeFileManager(this);
            dailyVolume = new frmTotalizerV2_daily(this);
            zeroBtnOptions = new frmTotalizerV2_zeroBtnOptions(this);
            radioStatsConfig = new frmRadioStatsConfig(this);
            displayConfig = new frmTotalizerV2_displayConfig(this);
            // The log file name carries a yyyyMMdd_HHmmss timestamp, so windows opened at
            // different seconds write to different files.
            SENTINELlog = new Logger(logName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log", frmMain.LogsDir);
            SENTINELlog.Open();

            frmMain.convertListViewtoSetting(ref reportlist);

            // A non-null port opens the connection straight away, as if the Open button had been
            // clicked; with null the user picks a port.
            if (port != null)
            {
                comList.Text = port;
                openButton_Click(this, null);
            }

            // This only sets whether the radio stats item is visible; whether it is enabled is
            // decided separately by firmware version in setVersionDependentFlags.
            if (SyreMex.Properties.Settings.Default.unlockedSuperuser)
            {
                radioStatsToolStripMenuItem.Visible = true;
            }
            else
            {
                radioStatsToolStripMenuItem.Visible = false;
            }
        }

        public SerialCommand GetCurrentSerialCommand()
        {
            return curCommand;
        }

        public void SetCurrentSerialCommand(SerialCommand cmd)
        {
            curCommand = cmd;
        }

        /// <summary>
        /// Fills comlist with the sorted port names
        /// </summary>
        void fillcombox()
        {
            //find the ports
            ArrayList devicelist = new ArrayList();
            foreach (string s in frmMain.GetPortNames())
            {
                devicelist.Add(s);
            }

            //sort the ports
            ComboBoxComparer PortComparer = new ComboBoxComparer(true);
            devicelist.Sort(PortComparer);

            comList.Items.Clear();
            comList.Items.AddRange(devicelist.ToArray());
            if (comList.Items.Count > 0)
                comList.SelectedIndex = 0;
        }

        /// <summary>
        /// Only names that start with "COM" are opened, at 9600 baud, 8 data bits, no parity and
        /// one stop bit. If Open throws, the status shows the failure and the buttons and reader
        /// thread are left as they were.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            //open the serialport
            if (comList.Text.StartsWith("COM"))
            {
                serialPort.PortName = comList.Text;
                serialPort.BaudRate = 9600;                         //baud
                serialPort.Parity = Parity.None;                    //parity
                serialPort.StopBits = StopBits.One;                 //stopbits
                serialPort.DataBits = 8;                            //databit
                serialPort.Handshake = Handshake.None;
                serialPort.DtrEnable = false; //I don't know why but it seems like the port is much more happy if these are set to false.
                serialPort.RtsEnable = false;
                // A 1 ms read timeout keeps ReadByte from blocking the reader loop for long.
                serialPort.ReadTimeout = 1;
                try
                {
                    serialPort.Open();
                    comStatus.Text = serialPort.PortName + " Open";
                    closeButton.Enabled = true;
                    openButton.Enabled = false;
                    refreshButton.Enabled = false;
                    offlineButton.Enabled = false;

                    unlockButtons();
                    // The flag must be set before the thread starts, or SerialReader's while loop
                    // would exit at once.
                    serialReaderEnabled = true;
                    reader = new Thread(new ThreadStart(SerialReader));
                    // As a background thread, the reader does not keep the process alive after the
                    // windows close.
                    reader.IsBackground = true;
                    reader.Start();
                }
                catch (Exception ex)
                {
                    comStatus.Text = "Failed to Open " + serialPort.PortName;
                }
            }
            else
            {
                comStatus.Text = "No COM port selected";
            }
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            fillcombox();
        }

        /// <summary>
        /// Stops the reader, closes the port if it is open, then puts the buttons back to their
        /// disconnected state and locks the setting controls.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            //make sure the thread is ended
            serialReaderEnabled = false;
            //very important to process the messages from the thread
            //so we don't run into a deadlock situation
            Application.DoEvents();
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            comStatus.Text = serialPort.PortName + " Closed";
            openButton.Enabled = true;
            refreshButton.Enabled = true;
            closeButton.Enabled = false;
            offlineButton.Enabled = true;
            lockButtons();
            statuslabel.Text = "Not Connected";
        }

        /// <summary>
        /// The button's own text holds the mode. "Offline" switches to offline, disables all port
        /// controls and unlocks the settings. Any other text switches back, refills the port list
        /// and locks the settings again.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e)
        {
            if (offlineButton.Text == "Offline")
            {
                offlineButton.Text = "Online";
                comStatus.Text = "Offline Mode";
                comList.Enabled = openButton.Enabled = closeButton.Enabled = refreshButton.Enabled = false;
                b_offline_mode = true;
                unlockButtons();
            }
            else
            {
                offlineButton.Text = "Offline";
                fillcombox();
                comStatus.Text = "No COM Port Open";
                comList.Enabled = openButton.Enabled = refreshButton.Enabled = true;
                closeButton.Enabled = false;
                b_offline_mode = false;
                lockButtons();
            }
        }

        /// <summary>
        /// Sends string formatted using char values 0-255 to comport
        /// </summary>
        /// <param name="s">string for serial write</param>

        public void SendString(string s)
        {
            // Does nothing when the port is closed. Otherwise it sends the UTF-8 bytes of the
            // string followed by a carriage return, then pumps UI messages until BytesToWrite
            // reaches zero, so the call returns only after the command has left the output buffer.
            if (serialPort.IsOpen)
            {
                Byte[] newString = new UTF8Encoding().GetBytes(s + '\r');
                SendData(newString);
                while (serialPort.BytesToWrite > 0)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Writes the whole array in one call, and only if the port is open; a closed port drops
        /// the data without notice.
        /// </summary>
        public void SendData(byte[] data)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Serial Reader Thread from the Example
        /// </summary>
        private void SerialReader()
        {
            // Each byte becomes one char in the buffer, so a byte value v is stored as the char
            // with code v.
            StringBuilder inputBuffer = new StringBuilder();
            while (serialReaderEnabled) //done by the serial port close function
            {
                try
                {
                    // Reads every byte waiting before the next 1 ms sleep. A line is sent on only
                    // when a line feed (10) arrives, and any partial line stays in the buffer
                    // until then.
                    while (serialPort.BytesToRead > 0)
                    {
                        int i = serialPort.ReadByte();
                        if (i != -1)
                        {
                            inputBuffer.Append((char)i);
                            if (i == 10)
                            {
                                string s = inputBuffer.ToString();
                                inputBuffer = new StringBuilder();
                                //strip out the ANSI color codes
                                s = System.Text.RegularExpressions.Regex.Replace(s, "\x1B\\[[0-9;]*[A-Za-z]", "");

                                // Invoke is synchronous and runs on the UI thread, so the terminal
                                // and log get each line before StringParser does, and the reader
                                // waits until both are done.
                                this.Invoke(new StringDelegate(terminal_print), new object[] { s });
                                this.Invoke(new StringDelegate(StringParser), new object[] { s });
                            }
                        }
                    }
                }
                catch { /*catch and discard.*/ }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. The line always goes to the debug terminal, and to
        /// the log only when the logger exists and is open.
        /// </summary>
        private void terminal_print(string s)
        {
            debug.debugterminal.AppendText(s);

            if (SENTINELlog != null)
            {
                if (SENTINELlog.isOpen)
                {
                    SENTINELlog.AppendToLog(s, true);
                }
            }
        }

        /// <summary>
        /// Must run after curAPversion and curEngrRevison are set, because every flag below is
        /// computed from them. Example: version 1.13 with revision 1 gives 1.13 + 1/10000 = 1.1301,
        /// which reaches the last unit list and radio stats but not low-flow cutoff (1.1401).
        /// </summary>
        private void setVersionDependentFlags()
        {
            decimal devVersion = curAPversion;
            if (curEngrRevison != 0)
            {
                devVersion += curEngrRevison / 10000;
            }
            // The update indicator uses the combined version, so a revision can decide whether an
            // update is shown.
            updateAvailable.Visible = frmMain.checkforMainboardUpdate("FlowTotalizerV2", devVersion, false);

            //CHECK-INS IN SECONDS
            if (devVersion > 00.03m)
            {
                checkin_seconds_supported = true;
            }
            else {
                checkin_seconds_supported = false;
            }

            if (devVersion >= 0.28m)
            {
                //new Extended Group
                Expanded_Network_Groups_supported = true;
                // Changing the data source changes the group choices, and the selection is cleared
                // so no old index points at a different group.
                radiogroupbox.DataSource = sfNetwork.NetworkGroupSelections_Expanded;
                radiogroupbox.SelectedIndex = -1;
            }
            else
            {
                Expanded_Network_Groups_supported = false;
                radiogroupbox.DataSource = sfNetwork.NetworkGroupSelections;
                radiogroupbox.SelectedIndex = -1;
            }
            // From 0.34 the group box accepts typed text as well as list picks; below that only
            // list entries can be chosen.
            if (devVersion >= 0.34m)
            {
                radiogroupbox.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                radiogroupbox.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            if (devVersion < 0.5m)
            {
                // Below 0.5 the encryption box is unchecked and disabled, and the support flag is
                // cleared.
                cryptoOn.Checked = cryptoOn.Enabled = encryption_supported = false;
            }

            // Thresholds: below 1.01 gives 2 units, below 1.1002 gives 4, below 1.1301 gives 6,
            // and anything higher gives 7. Example: with "cc" (index 4) selected, a switch to the
            // 4-item list gives 4 <= 4, so the selection is cleared.
            if (devVersion < 1.01m)
            {
                cbVolumeUnits.DataSource = volumeUnits;
                if (volumeUnits.Length <= cbVolumeUnits.SelectedIndex) cbVolumeUnits.SelectedIndex = -1; //deal with if the volume unit combobox's selected index is greater than the type array length
                cbKfactorUnits.DataSource = kfactorUnits;
                if (kfactorUnits.Length <= cbKfactorUnits.SelectedIndex) cbKfactorUnits.SelectedIndex = -1;
            }
            else if (devVersion < 1.1002m)
            {
                cbVolumeUnits.DataSource = volumeUnitsCubic;
                if (volumeUnitsCubic.Length <= cbVolumeUnits.SelectedIndex) cbVolumeUnits.SelectedIndex = -1; //deal with if the volume unit combobox's selected index is greater than the type array length
                cbKfactorUnits.DataSource = kfactorUnitsCubic;
                if (kfactorUnitsCubic.Length <= cbKfactorUnits.SelectedIndex) cbKfactorUnits.SelectedIndex = -1;
            }
            else if (devVersion < 1.1301m)
            {
                cbVolumeUnits.DataSource = volumeUnitsCubicPlus;
                if (volumeUnitsCubicPlus.Length <= cbVolumeUnits.SelectedIndex) cbVolumeUnits.SelectedIndex = -1; //deal with if the volume unit combobox's selected index is greater than the type array length
                cbKfactorUnits.DataSource = kfactorUnitsCubicPlus;
                if (kfactorUnitsCubicPlus.Length <= cbKfactorUnits.SelectedIndex) cbKfactorUnits.SelectedIndex = -1;
            }
            else
            {
                cbVolumeUnits.DataSource = volumeUnitsCubicUltra;
                if (volumeUnitsCubicUltra.Length <= cbVolumeUnits.SelectedIndex) cbVolumeUnits.SelectedIndex = -1; //deal with if the volume unit combobox's selected index is greater than the type array length
                cbKfactorUnits.DataSource = kfactorUnitsCubicUltra;
                if (kfactorUnitsCubicUltra.Length <= cbKfactorUnits.SelectedIndex) cbKfactorUnits.SelectedIndex = -1;
            }

            // Strictly greater than 1.01, so 1.01 with no revision has no LCD always-on option,
            // while 1.0101 has it.
            if (devVersion > 1.01m)
            {
                bLCDAlwaysOnSupported = true;
                LCDAlwaysOnToolStripMenuItem.Enabled = true;
            }
            else
            {
                bLCDAlwaysOnSupported = false;
                LCDAlwaysOnToolStripMenuItem.Enabled = false;
            }

            if (devVersion >= 1.0207m)
            {
                bButtonZeroOptionsSupported = true;
                zeroBtnOptionsToolStripMenuItem.Enabled = true;
            }
            else
            {
                bButtonZeroOptionsSupported = false;
                zeroBtnOptionsToolStripMenuItem.Enabled = false;
            }

            if (devVersion >= 1.05m)
            {
                bResettableTotalSupported = true;
                zeroResettableFlowTotalToolStripMenuItem.Enabled = true;
            }
            else
            {
                bResettableTotalSupported = false;
                zeroResettableFlowTotalToolStripMenuItem.Enabled = false;
            }

            if (devVersion >= 1.0501m)
            {
                bLogRegistersSupported = true;
                LogViaModbusToolStripMenuItem.Enabled = true;
            }
            else
            {
                bLogRegistersSupported = false;
                LogViaModbusToolStripMenuItem.Enabled = false;
            }

            if (devVersion >= 1.09m)
            {
                bMonthlyTotalsSupported = true;
            }
            else
            {
                bMonthlyTotalsSupported = false;
            }
            // The contract day-of-month controls follow the monthly-totals flag directly, but the
            // two monthly zero items also need batch mode to be off.
            contractDayofMonth.Enabled = bMonthlyTotalsSupported;
            btnSetDayofMonth.Enabled = bMonthlyTotalsSupported;
            lblSetDayofMonth.Enabled = bMonthlyTotalsSupported;
            zeroThisMonthFlowTotalToolStripMenuItem.Enabled = bMonthlyTotalsSupported && !bBatchMode;
            zeroLastMonthsFlowTotalToolStripMenuItem.Enabled = bMonthlyTotalsSupported && !bBatchMode;

            // From 1.1 check-ins can be disabled. The Contains checks keep "Disabled" in the list
            // at most once when this method runs again, and remove it when a lower version
            // connects afterwards.
            if (devVersion >= 1.1m)
            {
                bResettableModesSupported = true;
                bCheckinsDisabledSupported = true;
                if (!checkinbox.Items.Contains("Disabled"))
                {
                    checkinbox.Items.Add("Disabled");
                }
            }
            else
            {
                bResettableModesSupported = false;
                bCheckinsDisabledSupported = false;
                if (checkinbox.Items.Contains("Disabled"))
                {
                    checkinbox.Items.Remove("Disabled");
                }
            }

            if (devVersion >= 1.1102m)
            {
                radioStatsToolStripMenuItem.Enabled = true;
            }
            else
            {
                radioStatsToolStripMenuItem.Enabled = false;
            }

            // Display configuration needs 1.1205 or higher, for example version 1.12 with revision
            // 5.
            bDisplayConfigSupported = devVersion >= 1.1205m ? true : false;
            displayConfigToolStripMenuItem.Enabled = bDisplayConfigSupported;

            // Low-flow cutoff needs 1.1401 or higher. Here only the label's enabled state follows
            // the flag.
            bLowFlowCutoffSupported = devVersion >= 1.1401m ? true : false;
            lblLowFlowCutoff.Enabled = bLowFlowCutoffSupported;

            // This flag is only ever set here, never cleared, so once true it stays true for the
            // life of the form.
            if (SyreMex.Properties.Settings.Default.unlockedFenleTecDev)
            {
                sffs_supported = true;
            }
        }

    }
}
