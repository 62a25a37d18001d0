using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The toolkit's main window: lists the products and opens the utility window of the one chosen.
    /// </summary>
    public partial class frmMain : Form
    {
        private Form openUtility;

        public frmMain()
        {
            InitializeComponent();
            this.Text = ToolkitLocale.ToolkitName;
            this.Icon = ToolkitLocale.ToolkitIcon;
            showLegacyToolStripMenuItem.Checked = Properties.Settings.Default.frmMain_showLegacy;
            fillProductList();
        }

        #region Product list
        /// <summary>
        /// Lists ProductList, followed by LegacyProductList when the legacy setting is on.
        /// </summary>
        private void fillProductList()
        {
            List<string> rows = new List<string>(ToolkitLocale.ProductList);
            if (Properties.Settings.Default.frmMain_showLegacy)
            {
                rows.AddRange(ToolkitLocale.LegacyProductList);
            }
            lbProducts.Items.Clear();
            lbProducts.Items.AddRange(rows.ToArray());
        }

        /// <summary>
        /// Headings start with "---" and spacers are empty: neither is a product.
        /// </summary>
        private static bool isProductRow(string row)
        {
            return !string.IsNullOrEmpty(row) && !row.StartsWith("---");
        }

        /// <summary>
        /// Opens the utility window of a product row and returns it, or null when the row opens nothing.
        /// </summary>
        public Form OpenProduct(string row)
        {
            if (!isProductRow(row))
            {
                return null;
            }
            Form utility = createUtility(row);
            if (utility == null)
            {
                MessageBox.Show(ToolkitLocale.ToolkitName + " has no utility window for \"" + row + "\".", row, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            if (!Properties.Settings.Default.frmMain_AllowMultipleUtilities && openUtility != null && !openUtility.IsDisposed)
            {
                openUtility.Close();
            }
            openUtility = utility;
            utility.Show();
            return utility;
        }

        /// <summary>
        /// Creates the utility window for a product row; null where this program has none.
        /// </summary>
        private Form createUtility(string row)
        {
            switch (row)
            {
                case "NodeChecker Utility":
                    return new frmNodeChecker();
                case "Modbus Gateway":
                    return new frmGW();
                case "Flow Totalizer w/LCD":
                    return new frmTotalizerV2(null);
                case "Wireless-IO Module":
                    return new frmWirelessIO_Module();
                case "Wireless-IO Module Mini-A":
                    return new frmWIOModule_MiniA();
                case "Chemical Injection Controller V3":
                    return new frmChemInj();
                case "Link Scout":
                    return new frmLinkScout();
                case "Pressure Scout":
                    return new frmPressureScout();
                case "Sentinel Analog (4-20mA)":
                case "Sentinel Analog (1-5V)":
                case "Sentinel HART™":
                case "Sentinel Digital":
                case "Sentinel Turbine":
                    return new frmSentinel(null, row);
                default:
                    return null;
            }
        }
        #endregion

        #region Event handlers
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenProduct(lbProducts.SelectedItem as string);
        }

        private void lbProducts_DoubleClick(object sender, EventArgs e)
        {
            OpenProduct(lbProducts.SelectedItem as string);
        }

        private void showLegacyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.frmMain_showLegacy = !Properties.Settings.Default.frmMain_showLegacy;
            Properties.Settings.Default.Save();
            showLegacyToolStripMenuItem.Checked = Properties.Settings.Default.frmMain_showLegacy;
            fillProductList();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Members the utility windows use
        /// <summary>
        /// Device type ids reported by a node (one byte). UNKNOWN is 0; the float scout id 52 and the
        /// Pressure Scout id 56 (MINI_ANALOG, whose layout the node checker gives the Pressure
        /// Scout panel) are those the node checker tests as literals; 36-39 are the arbitrator
        /// ids of sfConfig.sfm_device, so they are skipped here. The node checker shows no state
        /// change check-in for 16 and 17, so 17 is a type without digital inputs (SG_SCOUT).
        /// </summary>
        public enum DevType : byte
        {
            UNKNOWN = 0,
            SENTINEL_420 = 1,
            SENTINEL_420_WELLCAP = 2,
            SENTINEL_HART = 3,
            KINGFISHER_HART = 4,
            KINGFISHER_PLUS_HART = 5,
            DEV_SENTINEL_4 = 6,
            DEV_SENTINEL_2 = 7,
            DEV_SENTINEL_DL = 8,
            DEV_SENSTELL_2 = 9,
            TURBIN_BIPHASE = 10,
            SOLO_RADIO = 11,
            FLOATSCOUT_NEW = 12,
            TV_MINI = 13,
            SENTINEL_RDS = 14,
            SENTINEL_SSS = 15,
            SOURCFF = 16,
            PRESSURE_SCOUT = 20,
            LEVELSAVER = 19,
            STAGINGLIGHT = 18,
            SG_SCOUT = 17,
            MINI_ANALOG = 56,
            PROSONIX_FLOW = 21,
            HART = 22,
            GALAXY = 23,
            TASK_1 = 24,
            MACULA_SUB = 25,
            MACULA_1 = 26,
            RADAR_MASTER = 27,
            TASK_2 = 28,
            TANKTRACE_420MA = 29,
            SVLX_420MA = 30,
            FLOATSCOUT = 52,
            INVENTORY_MANAGER = 31,
            // Nodes with their own remote configuration window under the gateway; numbered as
            // their products in ToolkitLocale.ExternalDeviceNames.
            FLOW_TOTALIZER_V2 = 45,
            LINK_SCOUT = 48,
            WIO_MODULE_MINI_A = 49
        }

        /// <summary>Modbus function codes.</summary>
        public enum Opcode : byte
        {
            READ_COILS = 1,
            READ_DISCRETE_INPUTS = 2,
            READ_HOLDING_REGISTERS = 3,
            READ_INPUT_REGISTERS = 4,
            WRITE_SINGLE_COIL = 5,
            WRITE_SINGLE_REGISTER = 6,
            WRITE_MULTIPLE_COILS = 15,
            WRITE_MULTIPLE_REGISTERS = 16
        }

        /// <summary>
        /// Folders under the user's Documents folder, created when first asked for.
        /// </summary>
        private static string documentsDir(string name)
        {
            string dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ToolkitLocale.DocumentsDirName, name);
            System.IO.Directory.CreateDirectory(dir);
            return dir;
        }

        public static string FirmwareDir { get { return documentsDir("Firmware"); } }
        public static string LogsDir { get { return documentsDir("Logs"); } }
        public static string RegistersDir { get { return documentsDir("Registers"); } }
        public static string PACTwareDir { get { return documentsDir("PACTware"); } }

        public static string ProgramFilesx86()
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            return string.IsNullOrEmpty(dir) ? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) : dir;
        }

        public static bool IsCodeWrightsHARTCommDTMInstalled()
        {
            return System.IO.Directory.Exists(System.IO.Path.Combine(ProgramFilesx86(), "CodeWrights GmbH", "HART Communication"));
        }

        /// <summary>
        /// PACTware reaches the HART device types through the node's radio.
        /// </summary>
        public static bool SupportsRemotePACTware(DevType type, decimal mainVersion, decimal radioVersion)
        {
            switch (type)
            {
                case DevType.SENTINEL_HART:
                case DevType.KINGFISHER_HART:
                case DevType.KINGFISHER_PLUS_HART:
                case DevType.HART:
                case DevType.RADAR_MASTER:
                    return true;
                default:
                    return false;
            }
        }

        public static bool isSentinel(DevType type)
        {
            switch (type)
            {
                case DevType.SENTINEL_420:
                case DevType.SENTINEL_420_WELLCAP:
                case DevType.SENTINEL_HART:
                case DevType.DEV_SENTINEL_4:
                case DevType.DEV_SENTINEL_2:
                case DevType.DEV_SENTINEL_DL:
                case DevType.SENTINEL_RDS:
                case DevType.SENTINEL_SSS:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A zero-based Modbus address in the PLC numbering of its function: coils 1..., discrete
        /// inputs 10001..., input registers 30001..., holding registers 40001....
        /// </summary>
        public static ushort ConvertMBAddrtoPLC(ushort addr, Opcode op)
        {
            switch (op)
            {
                case Opcode.READ_COILS:
                case Opcode.WRITE_SINGLE_COIL:
                case Opcode.WRITE_MULTIPLE_COILS:
                    return (ushort)(addr + 1);
                case Opcode.READ_DISCRETE_INPUTS:
                    return (ushort)(addr + 10001);
                case Opcode.READ_INPUT_REGISTERS:
                    return (ushort)(addr + 30001);
                case Opcode.READ_HOLDING_REGISTERS:
                case Opcode.WRITE_SINGLE_REGISTER:
                case Opcode.WRITE_MULTIPLE_REGISTERS:
                    return (ushort)(addr + 40001);
                default:
                    return addr;
            }
        }

        /// <summary>
        /// True when FirmwareDir holds a file for fwId, named fwId followed by a version (e.g.
        /// FlowTotalizerV2_0.31.bin), newer than version.
        /// </summary>
        private static bool newerFirmwareInFirmwareDir(string fwId, decimal version)
        {
            decimal newest;
            return null != NewestFirmware(fwId, FirmwareDir, out newest) && newest > version;
        }

        /// <summary>
        /// The file in dir for fwId with the highest version, or null when there is none.
        /// </summary>
        public static string NewestFirmware(string fwId, string dir, out decimal version)
        {
            string newest = null;
            version = 0;
            foreach (string file in System.IO.Directory.GetFiles(dir, fwId + "*"))
            {
                string fileVersion = System.IO.Path.GetFileNameWithoutExtension(file).Substring(fwId.Length).TrimStart('_', '-', ' ', 'v', 'V');
                decimal v;
                if (decimal.TryParse(fileVersion, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out v) && (null == newest || v > version))
                {
                    newest = file;
                    version = v;
                }
            }
            return newest;
        }

        public static bool checkforMainboardUpdate(string fwId, decimal version, bool showMessage = true)
        {
            bool newer = newerFirmwareInFirmwareDir(fwId, version);
            if (newer && showMessage)
            {
                MessageBox.Show("A newer " + fwId + " firmware is in " + FirmwareDir + ".", ToolkitLocale.ToolkitName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return newer;
        }

        public static bool checkforRadioUpdate(string fwId, decimal version)
        {
            return newerFirmwareInFirmwareDir(fwId, version);
        }

        public static IEnumerable<string> GetPortNames()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        /// <summary>
        /// Shows the register numbers in the first column ("3001", "3004-3005") in the user's
        /// Modbus numbering: frmMODBUS_Offset 1 counts from 1 as listed, 0 from 0; addressingMode 1
        /// adds the holding register prefix 40000.
        /// </summary>
        public static void convertListViewtoSetting(ref ListView list)
        {
            int shift = Properties.Settings.Default.frmMODBUS_Offset - 1 + (Properties.Settings.Default.addressingMode == 1 ? 40000 : 0);
            foreach (ListViewItem item in list.Items)
            {
                string[] parts = item.Text.Split('-');
                for (int i = 0; i < parts.Length; i++)
                {
                    int reg;
                    if (int.TryParse(parts[i], out reg))
                    {
                        parts[i] = (reg + shift).ToString();
                    }
                }
                item.Text = string.Join("-", parts);
            }
        }

        public static void launchHelp()
        {
            try
            {
                System.Diagnostics.Process.Start(ToolkitLocale.WebsiteHelp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ToolkitLocale.ToolkitName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
