/*
 * Holds the toolkit's fixed branding text, links, firmware IDs and product-name tables as static
 * members, plus a few helpers that use them. setup applies the icon and then the menu text to any
 * form that implements IToolkitForm. HandleVendorName checks a device's reported vendor string
 * against VendorName and closes the given form when it doesn't match. GetSentinelFirmwareName
 * turns a device-type enum value into the firmware ID used for lookups. Apart from ProductNames
 * and the constants, every field here is a public static that any code may reassign at run time,
 * so all callers see the same, possibly changed, values.
 */
using SyreMex;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Responsible for Locale-based string functionality.
    /// </summary>
    static class ToolkitLocale
    {

        /// <summary>
        /// These three are const, so their values are compiled into every caller that uses them;
        /// changing them requires rebuilding those callers, unlike the static fields further down.
        /// </summary>
        public const string ToolkitName = "FenleTec Toolkit";
        public const string ToolkitDesc = "Configure, test, and monitor FenleTec Telemetry products.";
        public const string ToolkitComp = "FenleTec Telemetry Inc.";

        // ENUM of all external device names to locate the correct indices
        public enum ExternalDeviceNames
        {
            /// <summary>
            /// Each member's position must stay in step with the entry at the same position in
            /// ProductNames, because both are 0-based and paired by order.
            /// </summary>
            ModbusGatewayStick, 
            SentinelAnalog, 
            SentinelAnalog420,
            SentinelAnalog15,
            SentinelHART,
            SentinelDigital,
            SentinelTurbine,
            SentinelModbus,
            SentinelModbus2DI,
            SentinelThermocouple,
            SentinelRTD,
            FloatScout,
            ModbusStick,
            HARTStick,
            RSDStick,
            MIOStick,
            MIOModule,
            WIOModule,
            I01Module,
            ChemInjController,
            ChemInjControllerV2,
            ChemInjControllerV3,
            ChemInjControllerSP,
            ChemInjControllerHydra,
            ChemInjControllerHydraV2,
            CounterStick,
            StandaloneRemoteSwitch,
            StandaloneRemoteSwitchCS,
            StandaloneRemoteSwitchRSD,
            A1,
            A2,
            A2Hart,
            A2Thermo,
            A2CathodicProtection,
            A2SDI12,
            D2,
            C1D1,
            Repeater,
            FieldMonitor,
            FlowTotalizer,
            NodeChecker,
            ModbusLowPower,
            PressureScout,
            TiltScoutTH,
            TiltScoutPJM,
            FlowTotalizerV2,
            GWDIN2,
            ModQ,
            LinkScout,
            WIOModuleMiniA,
            TiltScoutAM,
            A2SDI12_V2,
            A2Hart5,
            ChemInjControllerV3Lite,
        }

        /// <summary>
        /// The fields from here on are static rather than const or readonly, so they can be
        /// reassigned at run time; every reader sees the current value.
        /// </summary>
        public static string DocumentsDirName = "SyreMex";

        public static string InstallerLocation = "http://www.vendor.example/downloads/SyreMex_signed/";
        public static string TechSupport = "support@vendor.example";
        /// <summary>
        /// The icon is loaded from the project resources when the class is first initialised, not
        /// each time SetIcon runs.
        /// </summary>
        public static Icon ToolkitIcon = global::SyreMex.Properties.Resources.SFIcon;
        public static string VendorName = "FENLETEC";

        public static string InstallDirName = "FenleTec Telemetry";

        public static string WebsiteDescription = "FenleTec Website";

        public static string Website = "https://vendor.example";
        public static string WebsiteCustomerLogin = "https://vendor.example/customer";
        public static string WebsiteHelp = "https://vendor.example/manuals";

        /// <summary>
        /// The FirmwareLocation_ names below are the per-device firmware IDs;
        /// GetSentinelFirmwareName returns some of them.
        /// </summary>
        public static string FirmwareLocation = "http://www.vendor.example/downloads/firmware/";

        public static string FirmwareLocation_SentinelAnalog = "SentinelAnalog";
        public static string FirmwareLocation_SentinelDigital = "SentinelDigital";
        public static string FirmwareLocation_SentinelHART = "SentinelHART";
        public static string FirmwareLocation_SentinelMB2DI = "SentinelMB2DI";
        public static string FirmwareLocation_SentinelMB = "SentinelMB";
        public static string FirmwareLocation_SentinelTurbine = "SentinelTurbine";
        public static string FirmwareLocation_FlowTotalizerV2 = "FlowTotalizerV2";
        public static string FirmwareLocation_ModQ = "ModQ";
        public static string FirmwareLocation_PressureScout = "PressureScout";
        public static string FirmwareLocation_TiltScout = "TiltScout";
        public static string FirmwareLocation_LinkScout = "LinkScout";
        public static string FirmwareLocation_NodeChecker = "node_checker";
        public static string FirmwareLocation_NodeCheckerRadio = "spiNode_nodechecker_300mw";
        public static string FirmwareLocation_WirelessRSD = "WIOModule_Mini_A";
        public static string FirmwareLocation_A2SDI12V2 = "a2_sdi12_v2";

        public static string SentinelName = "Sentinel Node";

        /// <summary>
        /// Mixes group headers and blank entries in with product names, so positions in this list
        /// do not line up with ExternalDeviceNames or ProductNames; match entries by their text
        /// instead.
        /// </summary>
        public static string[] ProductList = { 
                                                 "--- Gateway Products ---", 
                                                 "Modbus Gateway",
                                                 "", 
                                                 "--- Sentinel Products ---",
                                                 "Sentinel Analog (4-20mA)", 
                                                 "Sentinel Analog (1-5V)", 
                                                 "Sentinel HART™", 
                                                 "Sentinel Digital", 
                                                 "Sentinel Modbus",
                                                 "Sentinel Modbus with 2DI",
                                                 "Sentinel Turbine",
                                                 "Sentinel Thermocouple",
                                                 "Sentinel RTD",
                                                 "", 
                                                 "--- Scout Products ---", 
                                                 "Pressure Scout",
                                                 "Float Scout",
                                                 "Tilt Scout",
                                                 "Link Scout",
                                                 "", 
                                                 "--- Stick Products ---", 
                                                 "Modbus Stick",
                                                 "RSD Stick",
                                                 "Multi-IO Stick",
                                                 "Counter Stick",
                                                 "Standalone Remote Switch (RSD Stick)",
                                                 "", 
                                                 "--- I/O Modules ---", 
                                                 "Multi-IO Module",
                                                 "Wireless-IO Module",
                                                 "Wireless-IO Module Mini-A",
                                                 "IO1 Module",
                                                 "", 
                                                 "--- A2 Products ---", 
                                                 "A2 - Analog", 
                                                 "A2 - HART™",
                                                 "A2 - Thermocouple", 
                                                 "A2 - Cathodic Protection", 
                                                 "A2 - SDI-12-V2",
                                                 "A2 - Modbus",
                                                 "", 
                                                 "--- Display/Totalizer Products ---",
                                                 "Field Monitor",
                                                 "Flow Totalizer w/LCD",
                                                 "ModQ Sentry",
                                                 "", 
                                                 "--- Other Products ---", 
                                                 "Repeater",
                                                 "Chemical Injection Controller V3",
                                                 "NodeChecker Utility" 

        };

        /// <summary>
        /// Lines up one-for-one by position with ExternalDeviceNames, 54 entries each; for example
        /// ExternalDeviceNames.FloatScout is 11 and ProductNames[11] is "Float Scout". Adding a
        /// device means adding an entry at the matching position here. readonly stops the array
        /// reference from being replaced, but its elements can still be changed.
        /// </summary>
        public static readonly string[] ProductNames = { 
                                                            "Modbus Gateway",
                                                            "Sentinel Analog", 
                                                            "Sentinel Analog (4-20mA)",
                                                            "Sentinel Analog (1-5V)",
                                                            "Sentinel HART™",
                                                            "Sentinel Digital",
                                                            "Sentinel Turbine",
                                                            "Sentinel Modbus",
                                                            "Sentinel Modbus with 2DI",
                                                            "Sentinel Thermocouple",
                                                            "Sentinel RTD",
                                                            "Float Scout",
                                                            "Modbus Stick",
                                                            "HART Stick",
                                                            "RSD Stick",
                                                            "Multi-IO Stick",
                                                            "Multi-IO Module",
                                                            "Wireless-IO Module",
                                                            "IO1 Module",
                                                            "Chemical Injection Controller",
                                                            "Chemical Injection Controller V2",
                                                            "Chemical Injection Controller V3",
                                                            "Chemical Injection Controller SP",
                                                            "Chemical Injection Controller Hydra",
                                                            "Chemical Injection Controller Hydra V2",
                                                            "Counter Stick", 
                                                            "Standalone Remote Switch",
                                                            "Standalone Remote Switch (Counter Stick)",
                                                            "Standalone Remote Switch (RSD Stick)",
                                                            "A1 - One Channel Analog Sensor Interface",
                                                            "A2 - Analog", 
                                                            "A2 - HART™",
                                                            "A2 - Thermocouple",
                                                            "A2 - Cathodic Protection",
                                                            "A2 - SDI-12",
                                                            "D2 - Two Channel MC-2/D2 Counter",
                                                            "\"C1D1\" Class 1 Division 1 Two Channel Analog/HART",
                                                            "Repeater",
                                                            "Field Monitor",
                                                            "Flow Totalizer",
                                                            "NodeChecker Utility",
                                                            "A2 - Modbus",
                                                            "Pressure Scout",
                                                            "Tilt Scout - Thief Hatch",
                                                            "Tilt Scout - Pumpjack Monitor",
                                                            "Flow Totalizer w/LCD",
                                                            "DIN Gateway V2",
                                                            "ModQ Sentry",
                                                            "Link Scout",
                                                            "Wireless-IO Module Mini-A",
                                                            "Tilt Scout - Angle Mode",
                                                            "A2 - SDI-12-V2",
                                                            "A2 - HART™ 5",
                                                            "CIC V3 - MANUAL CAL",
        };

        /// <summary>
        /// Uses the same blank-entry-plus-header layout as each group in ProductList, and its names
        /// match entries in ProductNames.
        /// </summary>
        public static string[] LegacyProductList = { 
                                                       "", 
                                                       "--- Legacy Products ---", 
                                                       "HART Stick", 
                                                       "Chemical Injection Controller",
                                                       "Chemical Injection Controller V2",
                                                       "Chemical Injection Controller Hydra",
                                                       "Standalone Remote Switch (Counter Stick)",
                                                       "A1 - One Channel Analog Sensor Interface", 
                                                       "A2 - SDI-12", 
                                                       "D2 - Two Channel MC-2/D2 Counter", 
                                                       "\"C1D1\" Class 1 Division 1 Two Channel Analog/HART"
        };

        /// <summary>
        /// Sets the form's icon first and then its menu text; both steps read only the static
        /// fields above.
        /// </summary>
        public static void setup(IToolkitForm reference)
        {
            SetIcon(reference);
            SetMenuStripText(reference);
        }
        
        /// <summary>
        /// Returns true when the device's vendor name is accepted, and false after showing an error
        /// and closing the form.
        /// </summary>
        public static bool HandleVendorName(Form reference, string name)
        {
            bool success= true;
            // This is a substring test, not an equality test: the uppercased name passes if it
            // appears anywhere inside VendorName. A name matching VendorName in any letter case
            // passes, and so does any shorter piece of it. name must not be null, because ToUpper
            // is called on it.
            if (!(VendorName.Contains(name.ToUpper())))
            {
                MessageBox.Show("FenleTec Toolkit does not support this device.", "Invalid Device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                success= false;
                // The form passed in is closed here, so callers should stop working with it when
                // false comes back.
                reference.Close();
            }

            return success;
        }



        public static void SetIcon(IToolkitForm reference)
        {
            reference.Icon = ToolkitIcon;
        }

        public static void SetMenuStripText(IToolkitForm reference)
        {
            // Forms that have no website menu item leave this member null and are skipped, so
            // setup works for them too.
            if (reference.websiteMenuStrip != null)
            {
                reference.websiteMenuStrip.Text = WebsiteDescription;
            }
        }

        /// <summary>
        /// Gets the firmware ID (for querying the server) for a given row from the combo box.
        /// </summary>
        public static string GetSentinelFirmwareName(object sentType)
        {
            // Any SENTMB_Type value maps to the Modbus firmware ID, whatever the value is; every
            // other input is treated as a SentinelType. A null input fails this test and then
            // throws at the cast to the value type below.
            if (sentType is frmSentinelMODBUS.SENTMB_Type)
            { 
                return ToolkitLocale.FirmwareLocation_SentinelMB;
            }
            else
            {
                switch ((frmSentinel.SentinelType)sentType)
                {
                    // Both analog variants share one firmware ID, so the voltage and current
                    // versions get the same image.
                    case frmSentinel.SentinelType.ANALOG_1_5V:
                        return ToolkitLocale.FirmwareLocation_SentinelAnalog;
                    case frmSentinel.SentinelType.ANALOG_4_20mA:
                        return ToolkitLocale.FirmwareLocation_SentinelAnalog;
                    case frmSentinel.SentinelType.DIGITAL:
                        return ToolkitLocale.FirmwareLocation_SentinelDigital;
                    case frmSentinel.SentinelType.HART:
                        return ToolkitLocale.FirmwareLocation_SentinelHART;
                    case frmSentinel.SentinelType.MODBUS_2DI:
                        return ToolkitLocale.FirmwareLocation_SentinelMB2DI;
                    case frmSentinel.SentinelType.TURBINE_METER:
                        return ToolkitLocale.FirmwareLocation_SentinelTurbine;
                }
                // Types without a case here, for example thermocouple or RTD, give null, so
                // callers must handle a missing firmware ID.
                return null;
            }
        }
    }
}
