using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmLinkScout : frmScout, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig
    {
        #region Members
        private HARTDevice currentHART;
        /// <summary>
        /// HART id of each device block of registerlist, in order; numberHARTDevices long.
        /// </summary>
        private int[] selectedDeviceList = new int[4];
        private int numberHARTDevices = 4;
        private int curHARTDeviceIndex = 0;
        private byte curHARTID = 0;
        private int curHARTDeviceMask = 0;
        private int curHARTDeviceConnectedMask = 0;
        private int curHARTDeviceUnconnectedMask = 0;
        private int lastHARTDeviceMask = 0;
        /// <summary>
        /// The node's HART SELECT register: bit n selects HART device n.
        /// </summary>
        private ushort selectHARTDeviceMask = 0;
        private bool bRegMapLoopCurrentSupported = false;
        private bool b_offline_mode = false;

        private frmHARTDetails hartDetails;
        private frmGW_HART_provisioning HARTprovisioning;
        private frmSensorPowerHART sensorpower;
        private frmSettingsLoad loadSettings;
        private frmSettingsSave saveSettings;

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
        #endregion

        #region Constructor
        /// <summary>
        /// Opens the window standalone, from the main window's row: the user picks the node's port
        /// in the port list and connects.
        /// </summary>
        public frmLinkScout()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            parentConfig = PARENT_CONFIG.LINK_SCOUT;
            hartDetails = new frmHARTDetails();
            createScout(ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.LinkScout], "LINKSCOUT");
        }
        #endregion

        #region Connection
        /// <summary>
        /// Offline editing is offered only while no port is open.
        /// </summary>
        protected override void connectionChanged()
        {
            btnOffline.Enabled = !serialPort.IsOpen;
            b_offline_mode = false;
            base.connectionChanged();
        }

        /// <summary>
        /// Without a node the settings can still be edited, and saved to or loaded from a file.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e)
        {
            b_offline_mode = true;
            statuslabel.Text = "Offline: settings are edited here and saved to a file";
            unlockButtons();
        }
        #endregion

        #region Parsing helpers
        /// <summary>
        /// The mainboard update notice follows the firmware files in the firmware folder; the loop
        /// current register (the "Loop Current" line ending a check-in report) comes with firmware
        /// 1.0.
        /// </summary>
        protected override void setVersionDependentFlags()
        {
            decimal devVersion = curAPversion + curEngrRevison / 10000;
            updateAvailable.Visible = frmMain.checkforMainboardUpdate(ToolkitLocale.FirmwareLocation_LinkScout, devVersion, false);
            bRegMapLoopCurrentSupported = devVersion >= 1.0m;
            base.setVersionDependentFlags();
        }

        private CheckBox getCheckBox(byte hartid)
        {
            return new CheckBox[] { hart0, hart1, hart2, hart3, hart4, hart5, hart6, hart7, hart8, hart9, hart10, hart11, hart12, hart13, hart14, hart15 }[hartid];
        }

        /// <summary>
        /// Green: the device answered the check-in; red: it was not found.
        /// </summary>
        private void updateConnectionIndicator(byte hartid, CheckBox c)
        {
            c.BackColor = (0 != (curHARTDeviceConnectedMask & (0x01 << hartid))) ? Color.LawnGreen : Color.Red;
        }

        private void FILL_hartdevices()
        {
            FILL_importedhartdevices(selectHARTDeviceMask);
            GenerateRegisterlist(selectHARTDeviceMask);
        }

        private void FILL_importedhartdevices(int mask)
        {
            for (byte i = 0; i < 16; i++)
            {
                getCheckBox(i).Checked = (0 != (mask & (0x01 << i)));
            }
        }
        #endregion

        #region Apply
        /// <summary>
        /// Writes every setting, stops at the first failure and reads everything back. Under a
        /// gateway or node checker the settings go over the air (RC_ApplyAllSettings).
        /// </summary>
        public bool ApplyAllSettings()
        {
            if (PARENT_CONFIG.LINK_SCOUT != parentConfig)
            {
                return RC_ApplyAllSettings();
            }
            return SET_radioSettings()
                && SET_checkinInterval(getCheckinBox())
                && SET_modbusId()
                && SET_nodeName()
                && SET_HARTSelect()
                && RefreshInfo();
        }
        #endregion

        #region HART menu
        /// <summary>
        /// The sensor power / HART addressing window reads the port itself, so this window's reader
        /// stops while it is open.
        /// </summary>
        private void hartAddressingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool reading = serialReaderEnabled;
            serialReaderEnabled = false;
            while (null != reader && reader.IsAlive)
            {
                Application.DoEvents();
            }
            using (sensorpower = new frmSensorPowerHART(this))
            {
                sensorpower.ShowDialog(this);
            }
            sensorpower = null;
            if (reading)
            {
                serialReaderEnabled = true;
                reader = new Thread(new ThreadStart(SerialReader));
                reader.IsBackground = true;
                reader.Start();
            }
        }

        private void hartDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            hartDetails.Show();
            hartDetails.BringToFront();
        }
        #endregion

        #region Remote configuration
        public override bool RC_RefreshInfo()
        {
            statuslabel.Text = "Getting all parameters...";
            return RC_Request(sfConfig.NCConfigCommand.GET_ALL_PARAMS, sfConfig.ACTION_GET_ALL, new byte[0]);
        }

        public bool RC_ScanHART()
        {
            return RC_Request(sfConfig.NCConfigCommand.SCAN_HART_ID, sfConfig.SCAN_HART_ID, new byte[0]);
        }

        public bool RC_SetHART(byte fromID, byte toID)
        {
            return RC_Change(sfConfig.NCConfigCommand.SET_HART_ID, sfConfig.SET_HART_ID, new byte[] { fromID, toID }, "Set HART ID " + fromID + " to " + toID);
        }
        #endregion
    }
}
