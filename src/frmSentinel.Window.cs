using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmSentinel : System.Windows.Forms.Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort
    {
        #region Members
        Logger SENTINELlog;
        public SerialPort serialPort;
        private bool serialReaderEnabled = false;
        private Thread reader;
        private frmDebug debug;
        private frmSettingsLoad loadSettings;
        private frmSettingsSave saveSettings;
        private frmRebootWarning rebootWarning;
        private frmNodeFileManager nfm;
        private frmRadioStatsConfig radioStatsConfig;
        private frmSensorCal cal;
        private frmSensorZero zero;
        private frmSentinel_debounce debounce;
        private frmSpecGravity specGravity;
        private frmSentinel_statelatch stateLatch;
        private frmSentinel_fastpoll fastpoll;

        public SerialCommand curCommand = SerialCommand.NONE;
        /// <summary>
        /// The main window's row text: the window title and the name the reboot warning shows.
        /// </summary>
        private string deviceName;
        private SentinelType sent_type = SentinelType.ANALOG_4_20mA;
        /// <summary>
        /// hart2reportlist holds sensor rows 18 to 32, so a Thermopoint device reports at most 15
        /// sensors.
        /// </summary>
        private const uint THERMOPOINT_NUM_SENSORS = 15;
        /// <summary>
        /// The node reports a wait time of 65535 twentieths of a second for a sensor that is
        /// always on.
        /// </summary>
        private const uint SENSOR_ALWAYS_ON_WAIT_TIME = 0xFFFF;
        private bool bIsThermopointSensor = false;
        private HARTDevice currentHART;
        private bool alwaysOn = false;
        private bool sensorOn = false;
        private decimal sensorOnTime = 0;
        private decimal curAPversion = 0.0m;
        private decimal curEngrRevison = 0;
        private int bootloader_version = 0;
        private int corporateID = 0;
        private string passphrase = "";
        private bool foundBadFirmware = false;

        public bool encryption_supported = true;
        public bool alarms_supported = false;
        public bool bSensorAlwaysOnSupported = false;
        public bool extendedFind_supported = false;
        public bool sffs_supported = false;

        public CheckBox encryptionCheckBox { get { return this.cryptoOn; } }
        public ToolStripMenuItem websiteMenuStrip { get { return this.fenleTecWebsiteToolStripMenuItem; } }

        frmSettingsLoad ImportExport_PrimarySettings.loadSettings
        {
            get { return this.loadSettings; }
            set { this.loadSettings = value; }
        }
        frmSettingsSave ImportExport_PrimarySettings.saveSettings
        {
            get { return this.saveSettings; }
            set { this.saveSettings = value; }
        }
        Icon IToolkitForm.Icon
        {
            get { return this.Icon; }
            set { this.Icon = value; }
        }
        string IToolkitForm.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Opens the window for one Sentinel row of the main window. Which Sentinel it is comes
        /// from the node's "Device Name" reply, not from the row. A port name opens that port at
        /// once.
        /// </summary>
        public frmSentinel(string port, string name)
        {
            this.InitializeComponent();
            ToolkitLocale.setup(this);
            deviceName = name;
            this.Text = name;

            radiomodebox.Items.Add(sfSettings.strRadioMode[(int)sfSettings.radioMode.DUTY_CYCLE]);
            radiomodebox.Items.Add(sfSettings.strRadioMode[(int)sfSettings.radioMode.REPEATER]);
            fillcombox();
            lockButtons();
            serialPort = new SerialPort();
            // The debug form gets this SerialPort instance, so it must be created first.
            debug = new frmDebug(this.serialPort, this.Text);
            nfm = new frmNodeFileManager(this);
            radioStatsConfig = new frmRadioStatsConfig(this);
            cal = new frmSensorCal(SendCommand);
            zero = new frmSensorZero(SendCommand);
            specGravity = new frmSpecGravity(SendCommand);
            debounce = new frmSentinel_debounce(SendCommand);
            stateLatch = new frmSentinel_statelatch(SendCommand);
            fastpoll = new frmSentinel_fastpoll(SendCommand);
            fastpoll.switchMap(sent_type);
            switchConfig();

            SENTINELlog = new Logger("SENTINEL_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".log", frmMain.LogsDir);
            SENTINELlog.Open();

            if (port != null)
            {
                comList.Text = port;
                openButton_Click(this, null);
            }

            radioStatsToolStripMenuItem.Visible = SyreMex.Properties.Settings.Default.unlockedSuperuser;
        }
        #endregion

        #region Serial port
        public SerialCommand GetCurrentSerialCommand()
        {
            return curCommand;
        }

        public void SetCurrentSerialCommand(SerialCommand cmd)
        {
            curCommand = cmd;
        }

        /// <summary>
        /// Fills comList with the sorted port names
        /// </summary>
        void fillcombox()
        {
            SerialLink.FillPortList(comList, new ComboBoxComparer(true));
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (comList.Text == "")
            {
                comStatus.Text = "No COM port selected";
                return;
            }
            try
            {
                SerialLink.Open(serialPort, comList.Text);
                comStatus.Text = serialPort.PortName + " Open";
                closeButton.Enabled = true;
                openButton.Enabled = false;
                refreshButton.Enabled = false;

                unlockButtons();
                serialReaderEnabled = true;
                reader = new Thread(new ThreadStart(SerialReader));
                reader.IsBackground = true;
                reader.Start();
            }
            catch (Exception)
            {
                comStatus.Text = "Failed to Open " + serialPort.PortName;
            }
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            fillcombox();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            serialReaderEnabled = false;
            Application.DoEvents();
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            comStatus.Text = serialPort.PortName + " Closed";
            openButton.Enabled = true;
            refreshButton.Enabled = true;
            closeButton.Enabled = false;
            lockButtons();
            statuslabel.Text = "Not Connected";
        }

        private void frmSentinel_FormClosing(object sender, FormClosingEventArgs e)
        {
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                Application.DoEvents();
                serialPort.Close();
            }
            if (SENTINELlog != null && SENTINELlog.isOpen)
            {
                SENTINELlog.Close();
            }
            // The child windows only hide when closed, so they go with this window.
            foreach (Form child in new Form[] { debug, nfm, radioStatsConfig, cal, zero, specGravity, debounce, stateLatch, fastpoll })
            {
                child.Dispose();
            }
        }

        /// <summary>
        /// Sends s and a carriage return as UTF-8.
        /// </summary>
        public void SendString(string s)
        {
            SerialLink.WriteLine(serialPort, s);
        }

        public void SendData(byte[] data)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Sends cmdstring and waits, pumping messages, until StringParser sets curCommand to NONE
        /// (true) or ABORT (false), or timeout seconds pass (false). A failure resets curCommand to
        /// NONE so a late reply is read as unsolicited.
        /// </summary>
        public bool SendCommand(SerialCommand cmd, String cmdstring, int timeout)
        {
            if (!serialPort.IsOpen)
            {
                return false;
            }
            System.DateTime ToDT = System.DateTime.Now.AddSeconds(timeout);
            curCommand = cmd;
            SendString(cmdstring);

            while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)
            {
                Application.DoEvents();
                if (System.DateTime.Now >= ToDT)
                    break;
            }

            if (curCommand != SerialCommand.NONE)
            {
                curCommand = SerialCommand.NONE;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the port byte by byte; each line ending in LF, without its ANSI colour codes, goes
        /// to the terminal and then to StringParser on the window's thread.
        /// </summary>
        private void SerialReader()
        {
            SerialLink.ReadLines(serialPort, () => serialReaderEnabled, this, new Action<string>(s => { terminal_print(s); StringParser(s); }));
        }

        private void terminal_print(string s)
        {
            debug.debugterminal.AppendText(s);

            if (SENTINELlog != null && SENTINELlog.isOpen)
            {
                SENTINELlog.AppendToLog(s, true);
            }
        }
        #endregion
    }
}
