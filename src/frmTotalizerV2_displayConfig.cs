/*
 * Edits a 16-bit bitmask of LCD screens to skip, either over the parent totalizer's serial link or
 * through a remote-configuration parent. The constructor that is called picks the mode: the serial
 * one sets parentForm, while the remote one sets configparent and bRemoteConfig, and every handler
 * branches on that flag. fillDisplayConfig and fetchDisplayConfig convert between the bitmask and
 * the ten checkboxes. The serial get only sends a command, so the checkboxes change only when
 * fillDisplayConfig is called. Closing hides the form instead of disposing it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SyreMex {
    public partial class frmTotalizerV2_displayConfig : Form , IToolkitForm {
        /// <summary>
        /// Only the parent that matches bRemoteConfig is assigned; the other field stays null.
        /// </summary>
        private frmTotalizerV2 parentForm;
        private frmGW_ota_config_TotalizerV2 configparent;
        private bool bRemoteConfig;
        #region IToolkitForm Overlay
        Icon IToolkitForm.Icon {
            get { return base.Icon; }
            set { base.Icon = value; }
        }
        string IToolkitForm.Name {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion

        public CheckBox encryptionCheckBox {
            get { return null; }
        }
        public ToolStripMenuItem websiteMenuStrip {
            get { return null; }
        }

        /// <summary>
        /// Each flag is one bit for one checkbox, covering bits 0 to 9. For example, Inst. Flow
        /// Rate plus Total Vol gives 0x0001 | 0x0040 = 0x0041, which is 65.
        /// </summary>
        public const ushort DISPLAY_FLOWINST = 0x0001;
        public const ushort DISPLAY_FLOWAVG = 0x0002;
        public const ushort DISPLAY_VOLTODAY = 0x0004;
        public const ushort DISPLAY_VOLYESTERDAY = 0x0008;
        public const ushort DISPLAY_VOLTHISMONTH = 0x0010;
        public const ushort DISPLAY_VOLLASTMONTH = 0x0020;
        public const ushort DISPLAY_VOLTOTAL = 0x0040;
        public const ushort DISPLAY_VOLRESETTABLE = 0x0080;
        public const ushort DISPLAY_KFACTOR = 0x0100;
        public const ushort DISPLAY_RADIO = 0x0200;
    

        public frmTotalizerV2_displayConfig(frmTotalizerV2 theParent) {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.parentForm = theParent;
            // The remote constructor makes no such call, so in remote mode the checkbox labels
            // stay as the designer set them.
            this.enableBatchMode(parentForm.bBatchMode);
        }

        public frmTotalizerV2_displayConfig(frmGW_ota_config_TotalizerV2 theParent) {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.configparent = theParent;
            bRemoteConfig = true;
        }

        private void frmTotalizerV2_displayConfig_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = true;
            this.Hide();
        }
        private void lockButtons() {
            this.Enabled = false;
        }
        private void unlockButtons() {
            this.Enabled = true;
        }
        /// <summary>
        /// In batch mode the month checkboxes are only disabled. They keep their Checked state, so
        /// their bits still end up in fetchDisplayConfig.
        /// </summary>
        public void enableBatchMode(bool bEnable) {
            if (bEnable) {
                cbVolumeToday.Text = "Current Batch";
                cbVolumeYesterday.Text = "Previous Batch";
                cbVolumeThisMonth.Enabled = false;
                cbVolumeLastMonth.Enabled = false;
            } else {
                cbVolumeToday.Text = "Today's Volume";
                cbVolumeYesterday.Text = "Yesterday's Volume";
                cbVolumeThisMonth.Enabled = true;
                cbVolumeLastMonth.Enabled = true;
            }
        }
        /// <summary>
        /// Each checkbox follows its own bit, and bits 10 to 15 of the mask are ignored.
        /// </summary>
        public void fillDisplayConfig(ushort bitmask) {
            cbFlowInst.Checked = ((bitmask & DISPLAY_FLOWINST) != 0);
            cbFlowAvg.Checked = ((bitmask & DISPLAY_FLOWAVG) != 0);
            cbVolumeToday.Checked = ((bitmask & DISPLAY_VOLTODAY) != 0);
            cbVolumeYesterday.Checked = ((bitmask & DISPLAY_VOLYESTERDAY) != 0);
            cbVolumeThisMonth.Checked = ((bitmask & DISPLAY_VOLTHISMONTH) != 0);
            cbVolumeLastMonth.Checked = ((bitmask & DISPLAY_VOLLASTMONTH) != 0);
            cbVolumeTotal.Checked = ((bitmask & DISPLAY_VOLTOTAL) != 0);
            cbVolumeResettable.Checked = ((bitmask & DISPLAY_VOLRESETTABLE) != 0);
            cbKfactor.Checked = ((bitmask & DISPLAY_KFACTOR) != 0);
            cbRadioStatus.Checked = ((bitmask & DISPLAY_RADIO) != 0);
        }
        /// <summary>
        /// The ternaries produce int values, so the OR is cast back to ushort; the largest possible
        /// result is 0x03FF.
        /// </summary>
        public ushort fetchDisplayConfig() {
            return (ushort)((cbFlowInst.Checked ? DISPLAY_FLOWINST : 0)
                | (cbFlowAvg.Checked ? DISPLAY_FLOWAVG : 0)
                | (cbVolumeToday.Checked ? DISPLAY_VOLTODAY : 0)
                | (cbVolumeYesterday.Checked ? DISPLAY_VOLYESTERDAY : 0)
                | (cbVolumeThisMonth.Checked ? DISPLAY_VOLTHISMONTH : 0)
                | (cbVolumeLastMonth.Checked ? DISPLAY_VOLLASTMONTH : 0)
                | (cbVolumeTotal.Checked ? DISPLAY_VOLTOTAL : 0)
                | (cbVolumeResettable.Checked ? DISPLAY_VOLRESETTABLE : 0)
                | (cbKfactor.Checked ? DISPLAY_KFACTOR : 0)
                | (cbRadioStatus.Checked ? DISPLAY_RADIO : 0));
        }

        /// <summary>
        /// The designer also attaches this handler to the Load event, so the configuration is
        /// fetched when the form first loads.
        /// </summary>
        private void btnGetDisplayConfig_Click(object sender, EventArgs e) {
            if (bRemoteConfig) {
                RC_getDisplayConfig();
            } else {
                getDisplayConfig();
            }
        }
        /// <summary>
        /// A true result from SendCommand is treated as success, and the checkboxes are not set
        /// here.
        /// </summary>
        public void getDisplayConfig() {
            if (parentForm.serialPort.IsOpen) {
                lockButtons();
                status.Text = "Getting Display Configuration";
                if (parentForm.SendCommand(SerialCommand.FTV2_DISPLAY_CONFIG,
                 "FTV2 DISPLAYCONFIG", 5)) {
                    status.Text = "Success";
                }
                else {
                    status.Text = "Timed out getting Display Configuration";
                    parentForm.curCommand = SerialCommand.NONE;
                }
                unlockButtons();
            }
        }
        /// <summary>
        /// Reloads every parameter through configparent, not just the display bitmask.
        /// </summary>
        public void RC_getDisplayConfig() {
            lockButtons();
                configparent.RC_getAllParameters();
            unlockButtons();
        }

        /// <summary>
        /// After a successful set in remote mode the values are read back; the serial path does not
        /// read them back.
        /// </summary>
        private void btnSetDisplayConfig_Click(object sender, EventArgs e) {
            if (bRemoteConfig) {
                if (RC_setDisplayConfig(false)) {
                    RC_getDisplayConfig();
                }
            }
            else {
                setDisplayConfig(false);
            }
        }
        /// <summary>
        /// The default sends a bitmask of 0, which in this form's terms means no checkbox is set.
        /// </summary>
        private void btnDefaultDisplayConfig_Click(object sender, EventArgs e) {
            if (bRemoteConfig) {
                if (RC_setDisplayConfig(true)) {
                    RC_getDisplayConfig();
                }
            }
            else {
                setDisplayConfig(true);
            }
        }
        /// <summary>
        /// With bSetDefault true the checkboxes are ignored. Otherwise the mask is sent in decimal,
        /// for example "FTV2 DISPLAYCONFIG 65" for mask 0x0041.
        /// </summary>
        public bool setDisplayConfig(bool bSetDefault) {
            bool bCmdSent = false;
            if (parentForm.serialPort.IsOpen) {
                lockButtons();
                ushort cfgBitmask = 0;
                if (!bSetDefault) {
                    cfgBitmask = fetchDisplayConfig();
                }
                status.Text = "Setting Display Configuration...please wait";
                bCmdSent = parentForm.SendCommand(SerialCommand.FTV2_DISPLAY_CONFIG,
                    "FTV2 DISPLAYCONFIG "+cfgBitmask.ToString(), 5);
                if (bCmdSent) {
                    status.Text = "Success";
                }
                else {
                    // An ABORT left in curCommand is reported as an error and anything else as a
                    // timeout; either way the command is reset to NONE.
                    if (parentForm.curCommand == SerialCommand.ABORT) {
                        status.Text = "ERROR: Display Configuration";
                    }
                    else {
                        status.Text = "Timed out setting Display Configuration";
                    }
                    parentForm.curCommand = SerialCommand.NONE;
                }
                unlockButtons();
            }
            return bCmdSent;
        }
        /// <summary>
        /// The mask is sent low byte first, so mask 0x0241 becomes the bytes 0xD2, 0x41, 0x02.
        /// </summary>
        public bool RC_setDisplayConfig(bool bSetDefault) {
            ushort cfgBitmask = 0;
            if (!bSetDefault) {
                cfgBitmask = fetchDisplayConfig();
            }
            lockButtons();
            byte[] bytes = new byte[3];     //two for the bitfield, one for command type
            bytes[0] = 0xD2;
            bytes[1] = (byte)cfgBitmask;
            bytes[2] = (byte)(cfgBitmask >> 8);
            
            bool bSuccess = configparent.RC_setDisplayConfig(bytes);
            unlockButtons();
            return bSuccess;
        }
    }
}
