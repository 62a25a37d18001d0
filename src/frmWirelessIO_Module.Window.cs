using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmWirelessIO_Module : Form, IToolkitForm, ImportExport_PrimarySettings, ImportExport_MIOM
    {
        #region Fields

        public SerialPort serialPort;
        private bool serialReaderEnabled = false;
        private Thread reader;

        /// <summary>
        /// The command whose reply StringParser is waiting for. The analog-zero window reads and
        /// clears it too.
        /// </summary>
        public WIOMCommand curCommand = WIOMCommand.NONE;
        public Wireless_IO_Data curCheckinData = new Wireless_IO_Data();
        private WIOMMode curMode = WIOMMode.MODE_NODE;
        private decimal curAPversion = 0;
        private int corporateID = 0;
        private string passphrase = "";

        // Feature flags set from the AP firmware version in the INFO reply.
        public bool ScaleFloatandZeroSupported = false;
        private bool DebounceandFailsafeSupported = false;
        private bool ScaleAdjustSupported = false;
        private bool state_change_latch_supported = false;
        private bool encryption_supported = true;
        private bool Expanded_Network_Groups_supported = false;

        private frmRebootWarning rebootWarning;
        private frmWIOModule_statelatch stateLatch;
        private frmWIOModule_debounce debounce;
        private frmWirelessIO_Module_analog_zero zero;

        // Per-channel boxes, index 0 is AI1 / AO1.
        private TextBox[] analog_scaleLowValues;
        private TextBox[] analog_scaleHighValues;
        private TextBox[] analog_adjustValues;
        private TextBox[] analog_failValues;

        public frmSettingsLoad loadSettings { get; set; }
        public frmSettingsSave saveSettings { get; set; }

        #endregion

        #region Constructor and interface

        public frmWirelessIO_Module()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.Text = ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.WIOModule];

            serialPort = new SerialPort();
            analog_scaleLowValues = new TextBox[] { scalelow0, scalelow1, scalelow2, scalelow3 };
            analog_scaleHighValues = new TextBox[] { scalehigh0, scalehigh1, scalehigh2, scalehigh3 };
            analog_adjustValues = new TextBox[] { adjust0, adjust1, adjust2, adjust3 };
            analog_failValues = new TextBox[] { failout0, failout1, failout2, failout3 };

            // The child windows are made once and shown again from the menu. The analog-zero
            // window reads curCheckinData while it is built, so that exists first.
            stateLatch = new frmWIOModule_statelatch(this);
            debounce = new frmWIOModule_debounce(this);
            zero = new frmWirelessIO_Module_analog_zero(this);

            fillcombox();
            lockButtons();
        }

        public CheckBox encryptionCheckBox
        {
            get { return cryptoOn; }
        }

        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        #endregion

        #region Serial port

        /// <summary>
        /// Fills comList with the port names, the first one selected.
        /// </summary>
        private void fillcombox()
        {
            SerialLink.FillPortList(comList, null);
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (comList.Text != "")
            {
                try
                {
                    SerialLink.Open(serialPort, comList.Text);
                    mbstatuslabel.Text = serialPort.PortName + " Open";
                    comList.Enabled = openButton.Enabled = offlineButton.Enabled = false;
                    // The flag must be true before the thread starts, or the reader loop would
                    // end at once.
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
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            mbstatuslabel.Text = serialPort.PortName + " Closed";
            comList.Enabled = openButton.Enabled = offlineButton.Enabled = true;
            lockButtons();
        }

        /// <summary>
        /// The caption holds the mode: "Offline" means the window is online. Offline, the fields can
        /// be edited and saved to a file without a module.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e)
        {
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
                fillcombox();
                mbstatuslabel.Text = "No COM Port Open";
                comList.Enabled = openButton.Enabled = true;
                lockButtons();
            }
        }

        private void SerialReader()
        {
            SerialLink.ReadLines(serialPort, () => serialReaderEnabled, this, new StringDelegate(StringParser));
        }

        /// <summary>
        /// Sends a command line, ended by a carriage return.
        /// </summary>
        public void SendString(string s)
        {
            SerialLink.WriteLine(serialPort, s);
        }

        #endregion

        #region Fill helpers

        /// <summary>
        /// Shows the scale limits and adjustments of the four inputs. A channel whose limits are
        /// both 0 (disabled) shows empty boxes, and an adjustment of 0 shows empty.
        /// </summary>
        private void fillScaleData()
        {
            for (int i = 0; i < Wireless_IO_Data.NUM_AI; i++)
            {
                string low, high;
                if (ScaleFloatandZeroSupported)
                {
                    low = curCheckinData.getAnalog_Scale_Low_Float(i).ToString();
                    high = curCheckinData.getAnalog_Scale_High_Float(i).ToString();
                }
                else
                {
                    low = curCheckinData.getAnalog_Scale_Low(i).ToString();
                    high = curCheckinData.getAnalog_Scale_High(i).ToString();
                }
                bool disabled = (low == "0") && (high == "0");
                analog_scaleLowValues[i].Text = disabled ? "" : low;
                analog_scaleHighValues[i].Text = disabled ? "" : high;
                analog_adjustValues[i].Text = (0 != curCheckinData.getAnalog_Adjust_Float(i)) ? curCheckinData.getAnalog_Adjust_Float(i).ToString() : "";
            }
        }

        private void fillRelayFailsafeData()
        {
            failsafe1.Checked = (curCheckinData.get_RLY_failsafe_enabled(0) != 0);
            failsafe2.Checked = (curCheckinData.get_RLY_failsafe_enabled(1) != 0);
        }

        private void fillDebounceData()
        {
            for (int i = 0; i < Wireless_IO_Data.NUM_DI; i++)
            {
                debounce.debounce_Values[i].Text = curCheckinData.getDebounce(i).ToString();
            }
        }

        private void fillAnalogFailData()
        {
            for (int i = 0; i < Wireless_IO_Data.NUM_AO; i++)
            {
                analog_failValues[i].Text = curCheckinData.getAnalog_Output_Fail(i).ToString();
            }
        }

        #endregion

        #region Set jobs

        /// <summary>
        /// Sends one setting with the controls locked; on failure the pending command is cleared.
        /// </summary>
        private bool setValue(WIOMCommand cmd, string cmdstring, int timeout, string status, string timeoutStatus)
        {
            if (serialPort.IsOpen)
            {
                lockButtons();
                mbstatuslabel.Text = status;
                bool success = mbcommand(cmd, cmdstring, timeout);
                if (success)
                    mbstatuslabel.Text = "Success";
                else
                {
                    mbstatuslabel.Text = timeoutStatus;
                    curCommand = WIOMCommand.NONE;
                }
                unlockButtons();
                return success;
            }
            return false;
        }

        /// <summary>
        /// Index 0 sends "radio power 5" (long range) and index 1 "radio power -20" (short range),
        /// then the radio settings are read back.
        /// </summary>
        public bool setRadioRange()
        {
            if (serialPort.IsOpen)
            {
                if (radiorangebox.SelectedIndex < 0 || radiorangebox.SelectedIndex > 1)
                {
                    radiorangebox.SelectedIndex = 0;
                }
                if (!setValue(WIOMCommand.RADIO_POWER, (radiorangebox.SelectedIndex == 0) ? "radio power 5" : "radio power -20", 10,
                    "Setting radio range mode...", "Timed out setting radio range mode"))
                {
                    return false;
                }
                return setValue(WIOMCommand.RADIO_SHOW, "radio show", 5, "Getting radio settings...", "Timed out getting radio settings");
            }
            return false;
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            // The check-in dump ends with the battery line, which refreshes the readings.
            clearModuleDataDisplayed();
            setValue(WIOMCommand.CHECKIN, "checkin", 30, "Reading inputs...", "Timed out reading inputs");
        }

        /// <summary>
        /// Relays are numbered from 1 on the module: "program relay 2 1" energizes relay 2.
        /// </summary>
        private void btnrelay_Click(object sender, EventArgs e)
        {
            int relay = (sender == btnrelay1high || sender == btnrelay1low) ? 1 : 2;
            int state = (sender == btnrelay1high || sender == btnrelay2high) ? 1 : 0;
            setValue(WIOMCommand.PROGRAM_RELAY, "program relay " + relay.ToString() + " " + state.ToString(), 5,
                "Setting relay " + relay.ToString() + "...", "Timed out setting relay");
        }

        private void setao_Click(object sender, EventArgs e)
        {
            WIOMCommand[] cmds = { WIOMCommand.AO0, WIOMCommand.AO1, WIOMCommand.AO2, WIOMCommand.AO3 };
            TextBox[] boxes = { ao0, ao1, ao2, ao3 };
            int ch = Array.IndexOf(new Button[] { setao0, setao1, setao2, setao3 }, sender);
            if (!ushort.TryParse(boxes[ch].Text, out ushort uA))
            {
                mbstatuslabel.Text = "Invalid analog output: enter microamps";
                return;
            }
            setValue(cmds[ch], "ao " + ch.ToString() + " " + uA.ToString(), 5, "Setting analog output...", "Timed out setting analog output");
        }

        private void clearCountersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (setValue(WIOMCommand.PROGRAM_COUNTCLR, "program countclr 1", 5, "Zeroing counter 1...", "Timed out zeroing counter 1"))
                setValue(WIOMCommand.PROGRAM_COUNTCLR, "program countclr 2", 5, "Zeroing counter 2...", "Timed out zeroing counter 2");
        }

        /// <summary>
        /// Writes "scale ch low high" for each input, then "scale adjust ch x" where supported, and
        /// shows what the module confirmed.
        /// </summary>
        private void setScale_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Wireless_IO_Data.NUM_AI; i++)
            {
                if (!setValue(WIOMCommand.SCALE, "scale " + i.ToString() + " " + analog_scaleLowValues[i].Text + " " + analog_scaleHighValues[i].Text, 5,
                    "Setting analog scaling...", "Timed out setting analog scaling"))
                    return;
                if (ScaleAdjustSupported && !setValue(WIOMCommand.SCALE_ADJ, "scale adjust " + i.ToString() + " " + analog_adjustValues[i].Text, 5,
                    "Setting analog scaling adjustment...", "Timed out setting analog scaling"))
                    return;
            }
            fillScaleData();
        }

        /// <summary>
        /// Relay 1 is bit 0x01 and relay 2 bit 0x04 of the mask, sent as two hex digits.
        /// </summary>
        private void set_failsafe_Click(object sender, EventArgs e)
        {
            byte mask = 0;
            if (failsafe1.Checked) { mask |= Wireless_IO_Data.RELAY1_FAILSAFE; }
            if (failsafe2.Checked) { mask |= Wireless_IO_Data.RELAY2_FAILSAFE; }
            if (setValue(WIOMCommand.PROGRAM_FAILMASK, "program failmask " + mask.ToString("X2"), 5, "Setting failsafe settings...", "Timed out setting failsafe settings"))
                fillRelayFailsafeData();
        }

        private void setcommfailsafetimer_Click(object sender, EventArgs e)
        {
            string val = (commfailsafetimer.Text == "Disabled") ? "0" : commfailsafetimer.Text;
            setValue(WIOMCommand.PROGRAM_COMMFAIL, "program commfail " + val, 5, "Setting relay comm failsafe timer", "Timed out setting comm failsafe timer");
        }

        private void setmesgfailsafetimer_Click(object sender, EventArgs e)
        {
            string val = (mesgfailsafetimer.Text == "Disabled") ? "0" : mesgfailsafetimer.Text;
            setValue(WIOMCommand.PROGRAM_MESGFAIL, "program mesgfail " + val, 5, "Setting relay mesg failsafe timer", "Timed out setting mesg failsafe timer");
        }

        private void set_fail_output_Click(object sender, EventArgs e)
        {
            string vals = analog_failValues[0].Text + "," + analog_failValues[1].Text + "," + analog_failValues[2].Text + "," + analog_failValues[3].Text;
            if (setValue(WIOMCommand.AO_FAIL, "ao fail " + vals, 5, "Setting fail output values...", "Timed out setting fail output values"))
                fillAnalogFailData();
        }

        /// <summary>
        /// With encryption on, the key is written readable ("radio key r...") or write-only
        /// ("radio key w...", after a warning). With it off, the key is erased and the box is sent
        /// as the corporate ID.
        /// </summary>
        private void cryptoSet_Click(object sender, EventArgs e)
        {
            string key = cryptoKey.Text.Trim();
            if (cryptoOn.Checked)
            {
                if (cryptoAP.Checked && DialogResult.Yes != MessageBox.Show("Are you sure you want to set your encryption key write-only? It will be unrecoverable!",
                    "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    return;
                }
                setValue(WIOMCommand.RADIO_KEY, "radio key " + (cryptoAP.Checked ? "w" : "r") + key, 8, "Setting encryption key...", "Timed out setting encryption key");
            }
            else if (setValue(WIOMCommand.RADIO_KEY, "radio key e", 8, "Setting encryption key...", "Timed out setting encryption key"))
            {
                setValue(WIOMCommand.RADIO_CORPID, "radio corpid " + key, 16, "Setting corporate ID...", "Timed out setting corporate ID");
            }
        }

        #endregion

        #region Menus and closing

        private void digitalInputDebounceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debounce.ShowDialog();
        }

        private void stateChangeLatchSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stateLatch.ShowDialog();
        }

        private void analogSensorZeroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zero.Show();
            zero.BringToFront();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmWirelessIO_Module_FormClosing(object sender, FormClosingEventArgs e)
        {
            serialReaderEnabled = false;
            if (serialPort.IsOpen)
            {
                Application.DoEvents();
                serialPort.Close();
            }
            // The analog-zero window cancels its own close, so it is disposed instead.
            zero?.Dispose();
            debounce?.Dispose();
            stateLatch?.Dispose();
            rebootWarning?.Close();
        }

        #endregion

        #region File Settings Handling

        /// <summary>
        /// Writes the settings the Set buttons send to an XML file of type WIRELESS_IO_MODULE,
        /// reading them from the module first unless offline. Three progress steps of step / 3.
        /// </summary>
        public bool exportSettings(string path, int step, ProgressBar bar, bool offline)
        {
            int stepSize = step / 3;
            bar.Value += stepSize;
            if (!offline && !ConnectUpdate())
            {
                return false;
            }
            bar.Value += stepSize;

            XMLSettings XMLExporter = new XMLSettings();
            XMLExporter.addElement("settings", "type", "WIRELESS_IO_MODULE");
            XMLExporter.addElementwithChildText("network", radionetworkbox.Text);
            XMLExporter.addElementwithChildText("group", radiogroupbox.Text);
            XMLExporter.addElementwithChildText("range", radiorangebox.Text);
            XMLExporter.addElementwithChildText("checkin", checkinbox.Text);
            XMLExporter.addElementwithChildText("name", nodenamebox.Text);
            XMLExporter.addElementwithChildText("modbusid", modbusidbox.Text);
            XMLExporter.addElementwithChildText("statechange", statechangebox.Text);
            if (XMLExporter.saveToFile(path))
            {
                bar.Value += stepSize;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the boxes from a WIRELESS_IO_MODULE file and, unless offline, writes each setting
        /// with its Set method in turn, stopping at the first failure. Seven steps of step / 7.
        /// </summary>
        public bool importSettings(string path, int step, ProgressBar bar, bool offline)
        {
            int stepSize = step / 7;
            XMLSettings XMLImporter = new XMLSettings();
            XMLImporter.loadFromFile(path);
            if (XMLImporter.findElementGetAttribute("settings", "type") != "WIRELESS_IO_MODULE")
            {
                return false;
            }
            radionetworkbox.Text = XMLImporter.findElementGetChildText("network");
            if (!offline && !setRadioNetwork()) return false;
            bar.Value += stepSize;
            radiogroupbox.Text = XMLImporter.findElementGetChildText("group");
            if (!offline && !setRadioGroup()) return false;
            bar.Value += stepSize;
            radiorangebox.Text = XMLImporter.findElementGetChildText("range");
            if (!offline && !setRadioRange()) return false;
            bar.Value += stepSize;
            checkinbox.ShowChoice(XMLImporter.findElementGetChildText("checkin"));
            if (!offline && !setCheckin()) return false;
            bar.Value += stepSize;
            nodenamebox.Text = XMLImporter.findElementGetChildText("name");
            if (!offline && !setNodeName()) return false;
            bar.Value += stepSize;
            modbusidbox.Text = XMLImporter.findElementGetChildText("modbusid");
            if (!offline && !setModbusID()) return false;
            bar.Value += stepSize;
            statechangebox.Text = XMLImporter.findElementGetChildText("statechange");
            if (!offline && !setStateChange()) return false;
            bar.Value += stepSize;
            return true;
        }

        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a port the window first goes offline, so the dialog works on files alone.
            if (!serialPort.IsOpen && offlineButton.Text == "Offline")
                offlineButton_Click(this, null);

            saveSettings = new frmSettingsSave("WIRELESS_IO_MODULE", !serialPort.IsOpen);
            saveSettings.EnablePrimarySettings(this);
            saveSettings.SetAvailableSettings(new string[] { "Primary Settings" });
            saveSettings.EnableAllAvailableSettings();
            saveSettings.SetAllItemsChecked(true);
            saveSettings.StartPosition = FormStartPosition.CenterParent;
            saveSettings.ShowDialog();
            this.Focus();
        }

        private void loadSettingsFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!serialPort.IsOpen && offlineButton.Text == "Offline")
                offlineButton_Click(this, null);

            loadSettings = new frmSettingsLoad(new string[] { "WIRELESS_IO_MODULE" }, !serialPort.IsOpen);
            loadSettings.EnablePrimarySettings(this);
            loadSettings.SetAvailableSettings(new string[] { "Primary Settings" });
            loadSettings.StartPosition = FormStartPosition.CenterParent;
            loadSettings.ShowDialog();
            this.Focus();
        }

        #endregion
    }
}
