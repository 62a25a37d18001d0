/*
 * Holds what a node reports about one HART field device and turns its raw codes into display text.
 * The constructor fixes the identity, while FieldDeviceStatus and the four dynamic variables are
 * filled in later through the setter and addVariable. The read-only string properties read that
 * shared state on each call, looking codes up in the static tables. Until a variable is stored,
 * its value is NaN and its unit reads "Unknown".
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SyreMex
{
    /// <summary>
    /// One HART field device as a node reports it: identity, field device status and the four
    /// dynamic variables (PV, SV, TV, QV) with their HART unit codes.
    /// </summary>
    public class HARTDevice
    {
        #region HART tables
        /// <summary>HART engineering unit codes (HART Common Table 2).</summary>
        private static readonly Dictionary<byte, string> unitNames = new Dictionary<byte, string>
        {
            { 1, "inH2O @68F" },
            { 2, "inHg @0C" },
            { 3, "ftH2O @68F" },
            { 4, "mmH2O @68F" },
            { 5, "mmHg @0C" },
            { 6, "psi" },
            { 7, "bar" },
            { 8, "mbar" },
            { 9, "g/cm2" },
            { 10, "kg/cm2" },
            { 11, "Pa" },
            { 12, "kPa" },
            { 13, "torr" },
            { 14, "atm" },
            { 15, "ft3/min" },
            { 16, "gal/min" },
            { 17, "L/min" },
            { 18, "ImpGal/min" },
            { 19, "m3/h" },
            { 20, "ft/s" },
            { 21, "m/s" },
            { 22, "gal/s" },
            { 23, "MGal/d" },
            { 24, "L/s" },
            { 25, "ML/d" },
            { 26, "ft3/s" },
            { 27, "ft3/d" },
            { 28, "m3/s" },
            { 29, "m3/d" },
            { 30, "ImpGal/h" },
            { 31, "ImpGal/d" },
            { 32, "Deg C" },
            { 33, "Deg F" },
            { 34, "Deg R" },
            { 35, "Kelvin" },
            { 36, "mV" },
            { 37, "Ohm" },
            { 38, "Hz" },
            { 39, "mA" },
            { 40, "gal" },
            { 41, "L" },
            { 42, "ImpGal" },
            { 43, "m3" },
            { 44, "ft" },
            { 45, "m" },
            { 46, "bbl" },
            { 47, "in" },
            { 48, "cm" },
            { 49, "mm" },
            { 50, "min" },
            { 51, "s" },
            { 52, "h" },
            { 53, "d" },
            { 54, "cSt" },
            { 55, "cP" },
            { 56, "uMho" },
            { 57, "%" },
            { 58, "V" },
            { 59, "pH" },
            { 60, "g" },
            { 61, "kg" },
            { 62, "metric ton" },
            { 63, "lb" },
            { 64, "short ton" },
            { 65, "long ton" },
            { 66, "mS/cm" },
            { 67, "uS/cm" },
            { 68, "N" },
            { 69, "N m" },
            { 70, "g/s" },
            { 71, "g/min" },
            { 72, "g/h" },
            { 73, "kg/s" },
            { 74, "kg/min" },
            { 75, "kg/h" },
            { 76, "kg/d" },
            { 77, "t/min" },
            { 78, "t/h" },
            { 79, "t/d" },
            { 80, "lb/s" },
            { 81, "lb/min" },
            { 82, "lb/h" },
            { 83, "lb/d" },
            { 84, "short ton/min" },
            { 85, "short ton/h" },
            { 86, "short ton/d" },
            { 87, "long ton/h" },
            { 88, "long ton/d" },
            { 90, "SGU" },
            { 91, "g/cm3" },
            { 92, "kg/m3" },
            { 93, "lb/gal" },
            { 94, "lb/ft3" },
            { 95, "g/mL" },
            { 96, "kg/L" },
            { 97, "g/L" },
            { 98, "lb/in3" },
            { 99, "short ton/yd3" },
            { 100, "Deg Twaddell" },
            { 101, "Deg Brix" },
            { 102, "Deg Baume heavy" },
            { 103, "Deg Baume light" },
            { 104, "Deg API" },
            { 105, "% solids/wt" },
            { 106, "% solids/vol" },
            { 107, "Deg Balling" },
            { 108, "proof/vol" },
            { 109, "proof/mass" },
            { 110, "bushel" },
            { 111, "yd3" },
            { 112, "ft3" },
            { 113, "in3" },
            { 114, "in/s" },
            { 115, "in/min" },
            { 116, "ft/min" },
            { 117, "deg/s" },
            { 118, "rev/s" },
            { 119, "rpm" },
            { 120, "m/h" },
            { 121, "Nm3/h" },
            { 122, "NL/h" },
            { 123, "SCFM" },
            { 124, "bbl liq" },
            { 125, "oz" },
            { 126, "ft lbf" },
            { 127, "kW" },
            { 128, "kWh" },
            { 129, "hp" },
            { 130, "ft3/h" },
            { 131, "m3/min" },
            { 132, "bbl/s" },
            { 133, "bbl/min" },
            { 134, "bbl/h" },
            { 135, "bbl/d" },
            { 136, "gal/h" },
            { 137, "ImpGal/s" },
            { 138, "L/h" },
            { 139, "ppm" },
            { 143, "deg" },
            { 144, "rad" },
            { 145, "inH2O @60F" },
            { 250, "Not Used" },
            { 251, "None" },
            { 252, "Unknown" },
            { 253, "Special" },
        };

        /// <summary>HART manufacturer identification codes (HART Common Table 8) named here.</summary>
        private static readonly Dictionary<byte, string> manufacturerNames = new Dictionary<byte, string>
        {
            { 0x11, "Endress+Hauser" },
            { 0x26, "Rosemount" }
        };

        /// <summary>Device types named here, by manufacturer id and device type code. The code fixes
        /// no number for the Thermopoint multi-sensor device; this pair is this program's choice.</summary>
        private static readonly Dictionary<Tuple<byte, byte>, string> deviceTypeNames = new Dictionary<Tuple<byte, byte>, string>
        {
            { Tuple.Create((byte)0x60, (byte)0x01), "THERMOPOINT" }
        };

        /// <summary>Field device status bits, most significant first.</summary>
        private static readonly string[] statusBits =
        {
            "Device Malfunction", "Configuration Changed", "Cold Start", "More Status Available",
            "Loop Current Fixed", "Loop Current Saturated", "Non-Primary Variable Out of Limits", "Primary Variable Out of Limits"
        };
        #endregion

        /// <summary>
        /// Slot i holds PV, SV, TV or QV for i = 0..3, and units holds their unit codes at the same
        /// index.
        /// </summary>
        private readonly float[] values = new float[4];
        private readonly byte[] units = new byte[4];

        /// <summary>
        /// The constructor does not store the address.
        /// </summary>
        public HARTDevice(int address, byte manufacturerId, byte deviceType, uint deviceId)
        {
            ManufacturerID = manufacturerId;
            DeviceType = deviceType;
            DeviceID = deviceId;
            // Both arrays start unset, so a display shows NaN with unit code 252. That code maps
            // to "Unknown" in unitNames, so an unread variable looks unknown rather than zero.
            for (int i = 0; i < 4; i++)
            {
                values[i] = float.NaN;
                units[i] = 252;
            }
        }

        #region Identity and status
        public byte ManufacturerID { get; private set; }
        public byte DeviceType { get; private set; }
        public uint DeviceID { get; private set; }
        /// <summary>
        /// The only identity member with a public setter, so the status can be refreshed after
        /// construction. It starts at 0, which FieldDeviceStatusString shows as "OK".
        /// </summary>
        public byte FieldDeviceStatus { get; set; }

        /// <summary>"" when the manufacturer id is not in the table.</summary>
        public string ManufacturerNameString
        {
            get
            {
                string name;
                // An id missing from manufacturerNames gives an empty string, not a placeholder,
                // so a caller can test for "" or fall back to showing the number.
                return manufacturerNames.TryGetValue(ManufacturerID, out name) ? name : "";
            }
        }

        /// <summary>"" when the device type is not in the table.</summary>
        public string DeviceTypeString
        {
            get
            {
                string name;
                // Tuple equality compares the two bytes, so a fresh pair finds the entry. A known
                // device type under a different manufacturer id still returns "".
                return deviceTypeNames.TryGetValue(Tuple.Create(ManufacturerID, DeviceType), out name) ? name : "";
            }
        }

        /// <summary>"OK", or the names of the status bits that are set.</summary>
        public string FieldDeviceStatusString
        {
            get
            {
                List<string> set = new List<string>();
                // The bit index walks from the most significant bit down, matching the order of
                // statusBits. For example, status 0x41 sets 0x40 (bit 1) and 0x01 (bit 7), which
                // gives "Configuration Changed, Primary Variable Out of Limits".
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((FieldDeviceStatus & (0x80 >> bit)) != 0)
                    {
                        set.Add(statusBits[bit]);
                    }
                }
                // A zero status gives "OK". Any set bits are joined with ", " in bit order, most
                // significant first.
                return set.Count == 0 ? "OK" : string.Join(", ", set);
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Reads a reported value (invariant culture, '.' decimal point).
        /// </summary>
        public bool parseValue(string text, out float value)
        {
            // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
            // white space, but no thousands separators. On failure it returns false and value is
            // 0, so a caller should check the result before calling addVariable.
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Stores a dynamic variable: index 0 PV, 1 SV, 2 TV, 3 QV.
        /// </summary>
        public void addVariable(int index, float value, byte unitCode)
        {
            // The index must be 0 to 3, or the array access throws IndexOutOfRangeException. The
            // value and unit of a slot are replaced together, so they always belong to the same
            // report.
            values[index] = value;
            units[index] = unitCode;
        }

        public static string UnitsToString(byte unitCode)
        {
            string name;
            // Codes missing from unitNames, such as 89 or 140, read "Unknown", the same text as
            // code 252.
            return unitNames.TryGetValue(unitCode, out name) ? name : "Unknown";
        }

        /// <summary>
        /// The raw unit codes, for callers that need the number rather than its name.
        /// </summary>
        public byte PrimaryUnits { get { return units[0]; } }
        public byte SecondaryUnits { get { return units[1]; } }
        public byte TertiaryUnits { get { return units[2]; } }
        public byte QuaternaryUnits { get { return units[3]; } }

        /// <summary>
        /// Each call looks the name up again, so it tracks any later addVariable on that slot.
        /// </summary>
        public string PrimaryUnitsString { get { return UnitsToString(units[0]); } }
        public string SecondaryUnitsString { get { return UnitsToString(units[1]); } }
        public string TertiaryUnitsString { get { return UnitsToString(units[2]); } }
        public string QuaternaryUnitsString { get { return UnitsToString(units[3]); } }

        /// <summary>
        /// float.ToString uses the current culture, so the decimal separator can differ from the
        /// '.' that parseValue expects. A slot never set shows that culture's NaN symbol.
        /// </summary>
        public string PrimaryValueString { get { return values[0].ToString(); } }
        public string SecondaryValueString { get { return values[1].ToString(); } }
        public string TertiaryValueString { get { return values[2].ToString(); } }
        public string QuaternaryValueString { get { return values[3].ToString(); } }
        #endregion
    }
}
