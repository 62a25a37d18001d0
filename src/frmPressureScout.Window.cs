/*
 * The Pressure Scout settings window, used either standalone over a serial port or under a
 * gateway. Reads store the node's values in the current* fields, and the FILL_ methods copy those
 * fields into the controls, so each FILL_ call comes after the read that sets its fields.
 * RefreshInfo reads the settings command by command and stops at the first failure.
 * ApplyAllSettings writes the controls to the node and then reads everything back. The import and
 * export methods move the same controls to and from an XML file. Under a gateway, the RC_ methods
 * replace the serial commands, and one GET_ALL_PARAMS request reads every parameter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using static SyreMex.Globals;

namespace SyreMex
{
    public partial class frmPressureScout : frmScout, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig
    {
        #region Members
        /// <summary>
        /// Stored when a reported number cannot be read.
        /// </summary>
        private const float unknown_float = float.MaxValue;
        /// <summary>
        /// The high nibble of an OTA reply's packet_index is its 1-based position in the set.
        /// </summary>
        private const int index_mask = 0xF0;
        /// <summary>
        /// Seconds of the sample interval items, in samplebox order.
        /// </summary>
        private static readonly uint[] sampleSeconds = { 5, 15, 30, 60, 120, 300, 600, 900, 1800, 3600 };
        /// <summary>
        /// Intervals the node reports per sample (times the sample count); any other interval is the
        /// whole check-in period.
        /// </summary>
        private readonly List<string> standardCheckinIntervalStrings = new List<string> { "5", "15", "30", "60", "120", "300", "600", "900", "1800", "3600" };

        private uint samples_per_checkin = 1;
        /// <summary>
        /// These fields start at the unknown markers, so the FILL_ methods show blanks or
        /// "Disabled" until a read replaces them.
        /// </summary>
        private uint currentSampleInterval = unknown_uint;
        private bool isCheckinIntervalStandard = true;
        private uint radioMode = (uint)sfConfig.NCConfigRadioMode.RADIO_SLEEPING;
        private float currentScaleLow = unknown_float;
        private float currentScaleHigh = unknown_float;
        private float currentScaleOffset = unknown_float;
        private int currentScaleTypeIndex = 0;
        private float currentAlarmHiVal = unknown_float;
        private float currentAlarmLowVal = unknown_float;
        private uint currentAlarmHighOn = unknown_uint;
        private uint currentAlarmLowOn = unknown_uint;
        private float gain_factor = unknown_float;
        private float pressure_reading = unknown_float;
        private int sensorSpan = 0;
        /// <summary>
        /// Set back to true at the start of each RefreshInfo. The encryption read at the end of the
        /// refresh runs only if the flag is still true then.
        /// </summary>
        private bool encryption_supported = true;
        private bool b_alarms_enabled = false;
        private bool alarmLowIsValid = true;
        private bool alarmHighIsValid = true;
        private bool bRadioDisconnected = false;
        private bool bRepeaterRadioAccepted = false;
        private bool bSetRadioModeSleeping = false;
        /// <summary>
        /// Seconds a command sent to the node over the radio is given to answer.
        /// </summary>
        private int waitForGoodRadioResponseTime = sfConfig.OTA_TIMEOUT;

        // Remote configuration through a gateway
        private bool bRemoteConfig = false;
        /// <summary>
        /// Gateway-only state; RC_RefreshInfo clears the packet masks before each request, so
        /// nothing from an earlier reply set carries over.
        /// </summary>
        private ushort ota_radio_checkin = 0;
        private int packet_total = 0;
        private int packet_index = 0;
        private int packet_mask = 0;
        private int packet_mask_target = 0;

        /// <summary>
        /// The child windows are created in the constructors and disposed when a standalone window
        /// closes.
        /// </summary>
        private frmSensorCal calfrm;
        private frmSensorZero zerofrm;
        private frmSpecGravity specGravity;
        private frmSettingsLoad loadSettings;
        private frmSettingsSave saveSettings;

        /// <summary>
        /// The window has no website menu item, so this property returns null.
        /// </summary>
        public CheckBox encryptionCheckBox { get { return this.cryptoOn; } }
        public ToolStripMenuItem websiteMenuStrip { get { return null; } }

        /// <summary>
        /// The explicit interface implementations share the fields that the save and load menu
        /// handlers assign, so the interface sees the dialog most recently opened.
        /// </summary>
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
        #endregion

        #region Constructor
        /// <summary>
        /// Opens the window standalone, from the main window's row: the user picks the node's port
        /// in the port list and connects.
        /// </summary>
        public frmPressureScout()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            // Standalone, the calibration, zero and specific gravity windows send their commands
            // straight through SendCommand over the serial port.
            calfrm = new frmSensorCal(SendCommand);
            zerofrm = new frmSensorZero(SendCommand);
            specGravity = new frmSpecGravity(SendCommand);
            // The window title is the localized product name alone; the gateway constructor
            // appends the Modbus ID.
            createScout(ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.PressureScout], "PRESSURESCOUT");
        }

        private void frmPressureScout_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Under a gateway the window only hides, once the changes made are confirmed.
            if (bRemoteConfig)
            {
                // Under a gateway the close is always cancelled, so the form stays alive for the
                // gateway to show again; it is hidden only once confirmChanges returns true.
                if (confirmChanges())
                {
                    Hide();
                }
                e.Cancel = true;
                return;
            }
            // The reader and the timer are stopped before the port closes, so neither of them uses
            // a closing port.
            serialReaderEnabled = false;
            autoRefreshTimer.Stop();
            if (serialPort.IsOpen)
            {
                // Lets queued window messages run before the port is closed.
                Application.DoEvents();
                serialPort.Close();
            }
            // Everything the window owns is released here, including the child windows created in
            // the constructor.
            SCOUTlog.Close();
            debug.Dispose();
            radioStatsConfig.Dispose();
            calfrm.Dispose();
            zerofrm.Dispose();
            specGravity.Dispose();
        }
        #endregion

        #region UI
        public override void lockButtons()
        {
            enableButtons(false);
        }

        public override void unlockButtons()
        {
            enableButtons(true);
        }

        /// <summary>
        /// Shared by lockButtons and unlockButtons, so both always switch the same set of buttons,
        /// groups and menus together.
        /// </summary>
        private void enableButtons(bool enable)
        {
            btnRefreshInfo.Enabled = btnApplyAllSettings.Enabled = btnUpdateRegisters.Enabled = enable;
            gbSettingsDevice.Enabled = gbSettingsRadio.Enabled = gbAlarms.Enabled = gbScale.Enabled = gbSensor.Enabled = enable;
            sensorToolStripMenuItem.Enabled = radioStateMenuItem.Enabled = enable;
        }

        private void setBackColor(Control control, Color color)
        {
            control.BackColor = color;
        }

        /// <summary>
        /// A Pressure Scout has no HART devices.
        /// </summary>
        protected override int getNumSelectedHARTDevicesGUI()
        {
            return 0;
        }

        private uint getSampleBox()
        {
            // With no item selected (index -1) this returns 0. ApplyAllSettings then treats the
            // check-in as one sample.
            return (samplebox.SelectedIndex >= 0) ? sampleSeconds[samplebox.SelectedIndex] : 0;
        }

        private void FILL_sampleInterval()
        {
            // Array.IndexOf returns -1 when the stored interval is not in sampleSeconds, for
            // example while it is still unknown_uint. The box is then left with no item selected.
            samplebox.SelectedIndex = Array.IndexOf(sampleSeconds, currentSampleInterval);
            setBackColor(samplebox, SystemColors.Window);
        }

        /// <summary>
        /// Scaling is type 1 (linear from low to high, plus offset) once low and high differ; type
        /// 0 is the unscaled PSI reading.
        /// </summary>
        private void inferScalingType()
        {
            // While both limits are unread, both hold float.MaxValue, they compare equal, and the
            // type is 0.
            currentScaleTypeIndex = (currentScaleLow != currentScaleHigh) ? 1 : 0;
        }

        private void FILL_scale()
        {
            // A value still at unknown_float shows as an empty box rather than float.MaxValue.
            txtScaleLow.Text = (unknown_float == currentScaleLow) ? "" : currentScaleLow.ToString();
            txtScaleHigh.Text = (unknown_float == currentScaleHigh) ? "" : currentScaleHigh.ToString();
            txtScaleOffset.Text = (unknown_float == currentScaleOffset) ? "" : currentScaleOffset.ToString();
        }

        /// <summary>
        /// A disabled alarm shows "Disabled" with its box unchecked.
        /// </summary>
        private void FILL_alarms()
        {
            // Only a stored value of exactly 1 counts as on; unknown_uint and 0 both show as
            // unchecked and "Disabled".
            chkbxAlarmHi.Checked = (1 == currentAlarmHighOn);
            chkbxAlarmLo.Checked = (1 == currentAlarmLowOn);
            alarmHiVal.Text = (1 == currentAlarmHighOn) ? currentAlarmHiVal.ToString() : "Disabled";
            alarmLoVal.Text = (1 == currentAlarmLowOn) ? currentAlarmLowVal.ToString() : "Disabled";
            // Kept true while either alarm is on.
            b_alarms_enabled = chkbxAlarmHi.Checked || chkbxAlarmLo.Checked;
        }

        private void FILL_gain()
        {
            // Shown with three decimals: a gain of 1.23456 shows as "1.235".
            txtGain.Text = (unknown_float == gain_factor) ? "" : gain_factor.ToString("0.000");
        }
        #endregion

        #region Refresh
        private void btnRefreshInfo_Click(object sender, EventArgs e)
        {
            if (RefreshInfo_BusyWait())
            {
                // Runs only after a successful refresh. If checkRadioMode asks for sleep mode
                // through bSetRadioModeSleeping, the mode command is sent, and only on success is
                // the flag cleared and radioMode recorded as sleeping.
                checkRadioMode();
                if (bSetRadioModeSleeping && SendCommand(SerialCommand.RADIO_MODE, "radio mode " + (byte)sfConfig.NCConfigRadioMode.RADIO_SLEEPING, 5))
                {
                    bSetRadioModeSleeping = false;
                    radioMode = (uint)sfConfig.NCConfigRadioMode.RADIO_SLEEPING;
                }
            }
        }

        /// <summary>
        /// Reads every setting from the node in a fixed order and stops at the first failed
        /// command. Returns false when the port is closed.
        /// </summary>
        public override bool RefreshInfo()
        {
            // A null or closed port fails at once, before any control is changed.
            if (null == serialPort || !serialPort.IsOpen)
            {
                return false;
            }
            // Every list entry is reset to "Unknown" first, so a refresh that stops early leaves
            // no stale values in the list.
            for (int i = 0; i < a2configlist.Items.Count; i++)
            {
                a2configlist.Items[i].SubItems[1].Text = "Unknown";
            }
            foundBadFirmware = false;
            encryption_supported = cryptoOn.Enabled = true;
            SendString("");

            statuslabel.Text = "Getting version numbers...";
            // The version info is read first; the SFFS bootloader query follows only when
            // sffs_supported is set.
            if (!SendCommand(SerialCommand.INFO, "info", 5))
            {
                return false;
            }
            if (sffs_supported && !SendCommand(SerialCommand.SFFS_BLINFO, "sffs blinfo", 5))
            {
                return false;
            }
            if (!GET_settingsModbusId())
            {
                return false;
            }
            FILL_modbusId();
            if (!GET_settingsNodeName())
            {
                return false;
            }
            FILL_nodename();

            statuslabel.Text = "Getting sample count...";
            // The sample count and the check-in interval are both read before either box is
            // filled, since the two together describe the check-in.
            if (!SendCommand(SerialCommand.PROGRAM_SAMPLECOUNT, "program samplecount", 5) || !GET_settingsCheckinInterval())
            {
                return false;
            }
            FILL_checkinInterval();
            FILL_sampleInterval();

            statuslabel.Text = "Getting scaling...";
            if (!SendCommand(SerialCommand.SCALE, "scale", 5))
            {
                return false;
            }
            FILL_scale();

            statuslabel.Text = "Getting alarm settings...";
            if (!SendCommand(SerialCommand.SENSOR_ALARM1, "sensor alarm1", 5) || !SendCommand(SerialCommand.SENSOR_ALARM2, "sensor alarm2", 5))
            {
                return false;
            }
            FILL_alarms();

            statuslabel.Text = "Getting gain factor...";
            if (!SendCommand(SerialCommand.PROGRAM_GAIN, "program gain", 5))
            {
                return false;
            }
            FILL_gain();

            statuslabel.Text = "Getting sensor warm-up time...";
            if (!SendCommand(SerialCommand.PROGRAM_WAIT, "program wait", 5))
            {
                return false;
            }

            statuslabel.Text = "Getting specific gravity...";
            if (!SendCommand(SerialCommand.PROGRAM_SPECGRAV, "program specgrav", 5))
            {
                return false;
            }
            updateBatteryLife();

            statuslabel.Text = "Checking Radio Connection...";
            // The radio check alone waits waitForGoodRadioResponseTime instead of the 5 seconds
            // the other reads use.
            if (!SendCommand(SerialCommand.RADIO, "radio", waitForGoodRadioResponseTime))
            {
                return false;
            }
            // The radio calibration is read only when the unlockedFenleTec user setting is on.
            if (SyreMex.Properties.Settings.Default.unlockedFenleTec)
            {
                statuslabel.Text = "Checking Radio Calibration...";
                if (!SendCommand(SerialCommand.RADIO_CAL, "radio cal", 5))
                {
                    return false;
                }
            }
            if (!GET_settingsRadio())
            {
                return false;
            }
            FILL_radioNetwork();
            FILL_radioGroup();
            // If encryption is not supported, the encryption read is skipped, but the encryption
            // controls are still filled.
            if (encryption_supported && !GET_settingsEncryption())
            {
                return false;
            }
            FILL_settingsEncryption();
            return true;
        }
        #endregion

        #region Apply
        private void btnApplyAllSettings_Click(object sender, EventArgs e)
        {
            // Applying needs either an open port or gateway mode; otherwise the click does
            // nothing.
            if (serialPort.IsOpen || bRemoteConfig)
            {
                ShowBusyWait(ApplyAllSettings);
            }
        }

        /// <summary>
        /// Writes every setting, stops at the first failure and reads everything back. The node
        /// takes the check-in as a sample interval times a sample count: 5 minutes sampled every
        /// minute is "program samplecount 5" and "program checkin 60". Under a gateway the
        /// settings go over the air (the radio settings are not among them).
        /// </summary>
        private bool ApplyAllSettings()
        {
            // The limits are checked before anything is sent, so invalid limits leave the node
            // untouched.
            if (!isAlarmValLowValid() || !isAlarmHiValValid())
            {
                statuslabel.Text = "Invalid alarm limits: the low limit must be below the high limit";
                return false;
            }
            uint checkin = getCheckinBox();
            uint sample = getSampleBox();
            // Worked example: a check-in of 300 with a sample of 60 gives count 5 and sends
            // interval 60. A check-in of 60 with a sample of 60 fails sample < checkin, so count
            // is 1 and 60 is sent. With no sample selected (0), count is 1 and the whole check-in
            // is sent. Integer division rounds down: a check-in of 100 with a sample of 30 gives
            // count 3, which is 90 seconds.
            uint count = (0 != sample && sample < checkin) ? checkin / sample : 1;
            if (bRemoteConfig)
            {
                // Over the air the steps are chained with &&, so the first failure stops the rest,
                // and the read-back runs through RC_RefreshInfo.
                return RC_SetModbusId()
                    && RC_SetNodeName()
                    && RC_SetAlarmSettings(count, (1 == count) ? checkin : sample)
                    && RC_SetScaleSettings()
                    && RC_RefreshInfo();
            }
            // The radio settings go first and the read-back last; RefreshInfo refills the controls
            // with what the node now reports.
            return SET_radioSettings()
                && SET_modbusId()
                && SET_nodeName()
                && SendCommand(SerialCommand.PROGRAM_SAMPLECOUNT, "program samplecount " + count, 5)
                && SET_checkinInterval((1 == count) ? checkin : sample)
                && SendCommand(SerialCommand.SCALE, "scale 0 " + deviceNumber(txtScaleLow.Text) + " " + deviceNumber(txtScaleHigh.Text) + " " + deviceNumber(txtScaleOffset.Text), 5)
                && SendCommand(SerialCommand.SENSOR_ALARM1, "sensor alarm1 " + (chkbxAlarmHi.Checked ? deviceNumber(alarmHiVal.Text) : "off"), 5)
                && SendCommand(SerialCommand.SENSOR_ALARM2, "sensor alarm2 " + (chkbxAlarmLo.Checked ? deviceNumber(alarmLoVal.Text) : "off"), 5)
                && RefreshInfo();
        }

        private void btnSetGain_Click(object sender, EventArgs e)
        {
            statuslabel.Text = "Setting gain factor...";
            // On success the box is refilled from gain_factor, so it shows the stored value in
            // three-decimal form.
            if (SendCommand(SerialCommand.PROGRAM_GAIN, "program gain " + deviceNumber(txtGain.Text), 5))
            {
                FILL_gain();
            }
        }

        private void btnSetWait_Click(object sender, EventArgs e)
        {
            statuslabel.Text = "Setting sensor warm-up time...";
            SendCommand(SerialCommand.PROGRAM_WAIT, "program wait " + txtWait.Text, 5);
        }

        /// <summary>
        /// Asks for a check-in; the node answers with its register dump.
        /// </summary>
        private void btnUpdateRegisters_Click(object sender, EventArgs e)
        {
            if (bRemoteConfig)
            {
                RC_Checkin_BusyWait();
                return;
            }
            btnUpdateRegisters.Text = "Reading...";
            // Allows 30 seconds for the check-in. Only on failure is the button label put back at
            // once.
            if (!SendCommand(SerialCommand.CHECKIN, "checkin", 30))
            {
                btnUpdateRegisters.Text = "Update Reported Sensor Values";
            }
        }
        #endregion

        #region Menus
        private void calibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calfrm.Show();
            calfrm.BringToFront();
        }

        private void zeroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zerofrm.Show();
            zerofrm.BringToFront();
        }

        private void specGravityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            specGravity.Show();
            specGravity.BringToFront();
        }

        /// <summary>
        /// Without an open port the displayed values are saved as they are.
        /// </summary>
        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The second argument is true when the port is closed, which selects the offline
            // behavior.
            saveSettings = new frmSettingsSave("PRESSURE_SCOUT", !serialPort.IsOpen);
            saveSettings.EnablePrimarySettings(this);
            // Only the primary settings group is offered, and it starts checked.
            saveSettings.SetAvailableSettings(new String[] { frmSettingsSave.PRIMARY_SETTINGS });
            saveSettings.EnableAllAvailableSettings();
            saveSettings.SetAllItemsChecked(true);
            saveSettings.StartPosition = FormStartPosition.CenterParent;
            saveSettings.ShowDialog();
        }

        /// <summary>
        /// Without an open port the file only fills the displayed values.
        /// </summary>
        private void loadSettingsFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadSettings = new frmSettingsLoad(new String[] { "PRESSURE_SCOUT" }, !serialPort.IsOpen);
            loadSettings.EnablePrimarySettings(this);
            loadSettings.SetAvailableSettings(new String[] { frmSettingsSave.PRIMARY_SETTINGS });
            loadSettings.StartPosition = FormStartPosition.CenterParent;
            loadSettings.ShowDialog();
        }

        /// <summary>
        /// The step is split into two halves: one after reading the file, one after applying it.
        /// </summary>
        public bool importSettings(String path, int step, ProgressBar bar, bool offline)
        {
            XMLSettings xml_Settings = new XMLSettings();
            xml_Settings.loadFromFile(path);
            // A file whose settings type is not PRESSURE_SCOUT is rejected before any control
            // changes.
            if (xml_Settings.findElementGetAttribute("settings", "type") != "PRESSURE_SCOUT")
            {
                return false;
            }
            cbRadioNetwork.Text = xml_Settings.findElementGetChildText("network");
            cbRadioGroup.Text = xml_Settings.findElementGetChildText("group");
            modbusidbox.Text = xml_Settings.findElementGetChildText("modbusid");
            nodenamebox.Text = xml_Settings.findElementGetChildText("name");
            checkinbox.Text = xml_Settings.findElementGetChildText("checkin");
            samplebox.Text = xml_Settings.findElementGetChildText("sample");
            txtScaleLow.Text = xml_Settings.findElementGetChildText("scalelow");
            txtScaleHigh.Text = xml_Settings.findElementGetChildText("scalehigh");
            txtScaleOffset.Text = xml_Settings.findElementGetChildText("scaleoffset");
            alarmHiVal.Text = xml_Settings.findElementGetChildText("alarmhigh");
            // An alarm is on unless its text is "Disabled", the marker that exportSettings writes
            // for an unchecked alarm.
            chkbxAlarmHi.Checked = ("Disabled" != alarmHiVal.Text);
            alarmLoVal.Text = xml_Settings.findElementGetChildText("alarmlow");
            chkbxAlarmLo.Checked = ("Disabled" != alarmLoVal.Text);
            // Each half adds step / 2 with integer division: a step of 10 adds 5 and 5, while a
            // step of 7 adds 3 and 3.
            bar.Value += step / 2;

            // Offline, the file only fills the controls; online, ApplyAllSettings writes them and
            // the bar completes only if that succeeds.
            if (offline || ApplyAllSettings())
            {
                bar.Value += step / 2;
                return true;
            }
            return false;
        }

        /// <summary>
        /// When online the node is read first, so the file holds the node's settings.
        /// </summary>
        public bool exportSettings(String path, int step, ProgressBar bar, bool offline)
        {
            // An online read that fails returns before the bar moves or a file is written.
            if (!offline && !RefreshInfo())
            {
                return false;
            }
            bar.Value += step / 2;

            XMLSettings xml_Settings = new XMLSettings();
            xml_Settings.addElement("settings", "type", "PRESSURE_SCOUT");
            xml_Settings.addElementwithChildText("network", cbRadioNetwork.Text);
            xml_Settings.addElementwithChildText("group", cbRadioGroup.Text);
            xml_Settings.addElementwithChildText("modbusid", modbusidbox.Text);
            xml_Settings.addElementwithChildText("name", nodenamebox.Text);
            xml_Settings.addElementwithChildText("checkin", checkinbox.Text);
            xml_Settings.addElementwithChildText("sample", samplebox.Text);
            xml_Settings.addElementwithChildText("scalelow", txtScaleLow.Text);
            xml_Settings.addElementwithChildText("scalehigh", txtScaleHigh.Text);
            xml_Settings.addElementwithChildText("scaleoffset", txtScaleOffset.Text);
            // An unchecked alarm is saved as "Disabled", which importSettings reads back as
            // unchecked.
            xml_Settings.addElementwithChildText("alarmhigh", chkbxAlarmHi.Checked ? alarmHiVal.Text : "Disabled");
            xml_Settings.addElementwithChildText("alarmlow", chkbxAlarmLo.Checked ? alarmLoVal.Text : "Disabled");
            // The second half of the progress is added only once the file is saved.
            if (xml_Settings.saveToFile(path))
            {
                bar.Value += step / 2;
                return true;
            }
            return false;
        }
        #endregion

        #region Remote configuration
        /// <summary>
        /// Reads all parameters of the remote node in one GET_ALL_PARAMS request; ParseConfigResponse
        /// stores them. Then fills the controls.
        /// </summary>
        public override bool RC_RefreshInfo()
        {
            // Both masks are cleared before the request, so a new reply set starts from nothing.
            packet_mask = packet_mask_target = 0;
            statuslabel.Text = "Getting all parameters...";
            // A reply that sets curOtaCommand to NAK counts as failure even when the request
            // itself went through.
            if (!RC_Request(sfConfig.NCConfigCommand.GET_ALL_PARAMS, sfConfig.ACTION_GET_ALL, new byte[0]) || sfConfig.NCConfigCommand.NAK == curOtaCommand)
            {
                return false;
            }
            // The radio and encryption controls are not refilled here, since this request does not
            // fill them.
            FILL_modbusId();
            FILL_nodename();
            FILL_checkinInterval();
            FILL_sampleInterval();
            FILL_scale();
            FILL_alarms();
            return true;
        }
        #endregion
    }
}
