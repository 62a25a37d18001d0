using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for a Sentinel node (firmware r0.75) on its serial console, as frmSentinel talks to
    /// it: each command gets the reply lines frmSentinel's StringParser reads, and set commands change
    /// the kept values. The kind is "sentinel" (Sentinel Analog 4-20mA) or "sentinel_TYPE" with TYPE
    /// one of 15v, analog (a 4-20mA node named "SENTINEL ANALOG" alone), oldradio (a 4-20mA node
    /// with radio firmware r2.4, which has no encryption, until a radio upgrade), hart, thermopoint
    /// (a HART Sentinel with a Thermopoint multi-sensor device), digital, turbine, or strapN: a node
    /// with wrong firmware ("SENTINEL UNKNOWN") and strap code N.
    /// </summary>
    class Sentinel : Device
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly string type;
        readonly int strap;
        int modbusId = 1, checkin = 600, network = 16, group = 1, radioMode = 0, corpId = 1234, waitRaw = 100;
        string name = "", key = "", sensorMode = "HIGH", scaleUnits = "PSI";
        bool keyReadable = true, stateChange, statsEnabled;
        int statsInterval = 1;
        decimal scaleLow = 0m, scaleHigh = 100m, kfactor = 10m, zeroOffset = 0m, specGrav = 1m;
        decimal calLowUser = 4m, calHighUser = 20m;
        const int calLowCounts = 800, calHighCounts = 4000;
        /// <summary>The analog loop's raw reading in counts (12 mA, or 3 V on a 1-5 V node, as calibrated at first).</summary>
        const int loopCounts = 2400;
        int deadband = 0, alarmInterval = 0, alarmSource = 0;
        string alarmHigh = "16000", alarmLow = "Disabled";
        readonly bool[] latchOn = { false, true };
        readonly int[] latchL = { 0, 5 }, latchD = { 0, 3 }, debounce = { 50, 50 };
        readonly uint[] counter = { 0xABCD, 0x1234 };
        uint volume = 300;
        string monitor = "OFF";
        readonly List<int> hartAddresses = new List<int> { 0 };

        public Sentinel()
        {
            string kind = Environment.GetCommandLineArgs().Last();
            type = kind.Contains("_") ? kind.Substring(kind.IndexOf('_') + 1) : "420";
            fw = new Firmware("0.75", type == "oldradio" ? "2.4" : "2.6");
            if (type.StartsWith("strap"))
                int.TryParse(type.Substring(5), out strap);
            if (type.EndsWith("15v"))
            {
                calLowUser = 1000m;
                calHighUser = 5000m;
            }
        }

        /// <summary>The report family: a node with wrong firmware reports as its strap code's type.</summary>
        string family
        {
            get
            {
                switch (strap)
                {
                    case 1: return "420";
                    case 2: case 4: return "digital";
                    case 6: return "turbine";
                    case 17: return "hart";
                }
                return type == "thermopoint" ? "hart" : type == "analog" || type == "oldradio" ? "420" : type;
            }
        }

        bool analog { get { return family == "420" || family == "15v"; } }

        public override string Answer(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string cmd = string.Join(" ", w.Take(2)).ToLowerInvariant();
            string[] args = w.Skip(2).ToArray();
            lock (this)
            {
                switch (w.Length == 0 ? "" : w[0].ToLowerInvariant())
                {
                    case "info":
                        return "Vendor: FENLETEC\nDevice Name: SENTINEL " + deviceName() + (strap != 0 ? "\nStrap Code: " + strap : "")
                            + "\nAP Firmware: r" + fw.App + "\nRadio Firmware: r" + (radioMode == 0 ? (128 + decimal.Parse(fw.Radio, Inv)).ToString(Inv) : fw.Radio);
                    case "checkin":
                        return report();
                    case "program":
                        return program(cmd, line, args);
                    case "radio":
                        return radio(w, args.FirstOrDefault());
                    case "sensor":
                        return sensor(cmd, args);
                    case "hart":
                        return hart(cmd, args);
                    case "scale":
                        if (w.Length >= 5)
                        {
                            decimal.TryParse(w[2], NumberStyles.Float, Inv, out scaleLow);
                            decimal.TryParse(w[3], NumberStyles.Float, Inv, out scaleHigh);
                            scaleUnits = string.Join(" ", w.Skip(4));
                        }
                        return scaleUnits == "" ? "LOOP A not scaled" : "LOOP A units " + scaleUnits + ": " + (family == "15v" ? "1V" : "4mA") + " = "
                            + scaleLow.ToString("0.000", Inv) + ", " + (family == "15v" ? "5V" : "20mA") + " = " + scaleHigh.ToString("0.000", Inv) + ",";
                    case "monitor":
                        if (w.Length == 2 && w[1].ToLowerInvariant() == "off")
                            monitor = "OFF";
                        else if (w.Length == 4)
                        {
                            float threshold;
                            if (!float.TryParse(w[3], NumberStyles.Float, Inv, out threshold))
                                return "ERROR";
                            monitor = string.Join(" ", w.Skip(1));
                        }
                        return "Monitor " + monitor;
                }
            }
            return "* invalid command";
        }

        string deviceName()
        {
            switch (type)
            {
                case "420": case "oldradio": return "ANALOG CURRENT";
                case "analog": return "ANALOG";
                case "15v": return "ANALOG VOLTAGE";
                case "hart": case "thermopoint": return "HART";
                case "digital": return "DIGITAL";
                case "turbine": return "TURBINE";
            }
            return "UNKNOWN";
        }

        string program(string cmd, string line, string[] args)
        {
            string arg = args.FirstOrDefault();
            int n;
            bool num = int.TryParse(arg, out n);
            switch (cmd)
            {
                case "program list":
                    return "current wait time is " + waitRaw + " x 50ms\ncurrent node ID: " + modbusId;
                case "program id":
                    if (!num || n < 1 || n > 240)
                        return "Invalid: Modbus address needs to be in the range of 1-240";
                    modbusId = n;
                    return "Modbus ID set to " + n;
                case "program devname":
                    if (line.Length > "program devname".Length)
                        name = arg ?? "";
                    return ("DEVICE NAME set to " + name).Trim();
                case "program checkin":
                    if (num && n >= 5) checkin = n;
                    return "Checkin Interval set to " + checkin + " seconds";
                case "program wait":
                    if (num) waitRaw = n;
                    return "Wait time set to " + waitRaw;
                case "program statechange":
                    if (arg != null) stateChange = arg.ToLowerInvariant() == "on";
                    return "State Change Checkin: " + (stateChange ? "ON" : "OFF");
                case "program statelatch":
                    if (num && n >= 1 && n <= 2 && args.Length > 1)
                    {
                        latchOn[n - 1] = args[1].ToLowerInvariant() == "on" && args.Length == 4;
                        if (latchOn[n - 1])
                        {
                            int.TryParse(args[2], out latchL[n - 1]);
                            int.TryParse(args[3], out latchD[n - 1]);
                        }
                    }
                    return string.Join("\n", new[] { 0, 1 }.Select(i => "State Change Latch: " + (i + 1) + (latchOn[i] ? " ON L=" + latchL[i] + " D=" + latchD[i] : " OFF")));
                case "program countclr":
                    if (!num || n < 1 || n > 2)
                        return "ERROR";
                    counter[n - 1] = 0;
                    volume = 0;
                    return "HW Counter ch" + n + " Cleared to 0x00000000";
                case "program kfactor":
                    decimal k;
                    if (arg != null && decimal.TryParse(arg, NumberStyles.Float, Inv, out k)) kfactor = k;
                    return "K Factor = " + kfactor.ToString("0.000", Inv);
                case "program debounce":
                    if (args.Length == 2)
                    {
                        int.TryParse(args[0], out debounce[0]);
                        int.TryParse(args[1], out debounce[1]);
                    }
                    return "Debounce: " + debounce[0] + "," + debounce[1];
                case "program specgrav":
                    decimal g;
                    if (arg != null && decimal.TryParse(arg, NumberStyles.Float, Inv, out g)) specGrav = g;
                    return "Specific Gravity = " + specGrav.ToString("0.000", Inv);
                case "program alarm":
                    if (args.Length > 1 && int.TryParse(args[1], out n)) alarmInterval = n;
                    return "Alarm Interval = " + alarmInterval;
            }
            return "* invalid operand";
        }

        string radio(string[] w, string arg)
        {
            string sub = w.Length > 1 ? w[1].ToLowerInvariant() : "";
            int n;
            bool num = int.TryParse(arg, out n);
            switch (sub)
            {
                case "":
                    return "RSSI=-62\nCONNECTED";
                case "cal":
                    return "key         = 0x2001";
                case "show":
                    return "Radio group select " + group + "\nradio_power = 27\nradio_mode = " + radioMode + "\nnode_address = 0x1A2B\ncorporate ID = " + corpId
                        + "\nnetwork = " + network + "\nuart1_baud = 9600";
                case "key":
                    if (arg == "e")
                        key = "";
                    else if (arg != null && (arg[0] == 'w' || arg[0] == 'r'))
                    {
                        key = string.Join(" ", w.Skip(2)).Substring(1);
                        keyReadable = arg[0] == 'r';
                    }
                    return "Key: " + (key == "" ? "Not Set" : keyReadable ? key : "Not Readable");
                case "corpid":
                    if (num) corpId = n;
                    return "----corporate ID = " + corpId + "----";
                case "network":
                case "group":
                    if (num && sub == "network") network = n;
                    if (num && sub == "group") group = n;
                    return "----network group = " + group + " network " + network + "----";
                case "mode":
                    if (num) radioMode = n;
                    return "----mode = " + radioMode + "----";
                case "stats":
                    int i;
                    if (w.Length > 3 && int.TryParse(w[2], out n) && int.TryParse(w[3], out i))
                    {
                        statsEnabled = n == 1;
                        statsInterval = i;
                    }
                    return "Radio Stats Settings: " + (statsEnabled ? 1 : 0) + " " + statsInterval;
            }
            return "* invalid operand";
        }

        string sensor(string cmd, string[] args)
        {
            string arg = args.FirstOrDefault();
            decimal v;
            switch (cmd)
            {
                case "sensor on":
                    return "CHECKINS HAVE BEEN DISABLED";
                case "sensor off":
                    return "CHECKINS HAVE BEEN ENABLED";
                case "sensor mode":
                    if (arg != null) sensorMode = arg.ToUpperInvariant();
                    return "Sensor Mode: " + sensorMode;
                case "sensor cal":
                    string what = (arg ?? "").ToLowerInvariant();
                    bool value = args.Length > 1 && decimal.TryParse(args[1], NumberStyles.Float, Inv, out v);
                    if (what == "low" && value)
                        decimal.TryParse(args[1], NumberStyles.Float, Inv, out calLowUser);
                    else if (what == "high" && value)
                        decimal.TryParse(args[1], NumberStyles.Float, Inv, out calHighUser);
                    else if (what == "reset")
                    {
                        calLowUser = family == "15v" ? 1000m : 4m;
                        calHighUser = family == "15v" ? 5000m : 20m;
                    }
                    else if (what != "show")
                        return "CAL: ERROR";
                    decimal scale = (calHighUser - calLowUser) / (calHighCounts - calLowCounts);
                    string low = "CAL: LOW CL=" + calLowCounts + " UL=" + calLowUser.ToString(Inv);
                    string high = "CAL: HIGH CH=" + calHighCounts + " UH=" + calHighUser.ToString(Inv)
                        + "\nCAL: RESULT SCALE=" + scale.ToString("0.000000", Inv) + " OFFS=" + (calLowUser - scale * calLowCounts).ToString("0.000", Inv);
                    return what == "low" ? low : what == "high" ? high : low + "\n" + high;
                case "sensor zero":
                    // sensor zero <channel> <value> | show | reset
                    string z = args.Length > 1 ? args[1].ToLowerInvariant() : "";
                    if (z == "reset")
                        zeroOffset = 0;
                    else if (z != "show" && !decimal.TryParse(z, NumberStyles.Float, Inv, out zeroOffset))
                        return "ZERO: ERROR";
                    return "ZERO: " + (z == "show" || z == "reset" ? z.ToUpperInvariant() : "SET") + " OFFS=" + zeroOffset.ToString(Inv);
                case "sensor deadband":
                    // The deadband (in counts) may not be wider than the calibrated span.
                    int d = deadband;
                    if (arg != null && (!int.TryParse(arg, out d) || d > calHighCounts - calLowCounts))
                        return "Deadband: ERROR";
                    deadband = d;
                    return "Deadband: " + deadband;
                case "sensor alarm1":
                case "sensor alarm2":
                    bool hi = cmd.EndsWith("1");
                    if (arg != null)
                    {
                        string setting = arg.ToLowerInvariant() == "off" ? "Disabled" : decimal.TryParse(arg, NumberStyles.Float, Inv, out v) ? v.ToString(Inv) : null;
                        if (setting == null)
                            return "ERROR";
                        if (hi) alarmHigh = setting; else alarmLow = setting;
                    }
                    string label = family == "hart" ? (hi ? "Alarm1: " : "Alarm2: ") : (hi ? "AlarmHigh: " : "AlarmLow: ");
                    return label + (hi ? alarmHigh : alarmLow);
            }
            return "* invalid operand";
        }

        string hart(string cmd, string[] args)
        {
            int a, b;
            switch (cmd)
            {
                case "hart show":
                    return hartShow();
                case "hart find":
                    return string.Join("\n", hartAddresses.Select(x => "Found HART " + x)) + "\nAll HART Devices Found";
                case "hart addr":
                    if (args.Length == 2 && int.TryParse(args[0], out a) && int.TryParse(args[1], out b) && hartAddresses.Contains(a) && !hartAddresses.Contains(b))
                    {
                        hartAddresses[hartAddresses.IndexOf(a)] = b;
                        return "Success";
                    }
                    return "Failed";
                case "hart alarm":
                    if (args.Length > 1 && int.TryParse(args[1], out a)) alarmSource = a;
                    return "Alarm Source = " + alarmSource;
            }
            return "* invalid operand";
        }

        /// <summary>The HART device report: identity, PV to QV, alarms, and for a Thermopoint its sensors.</summary>
        string hartShow()
        {
            if (family != "hart" || hartAddresses.Count == 0)
                return "No HART devices found";
            bool thermo = type == "thermopoint";
            List<string> l = new List<string>
            {
                "HART DEVICE " + hartAddresses[0] + (thermo ? " MFR:96 TYPE:1 ID:5555" : " MFR:38 TYPE:5 ID:123456"),
                "PV= 8.67 UNITS=32", "SV= 20.5 UNITS=32", "TV= 0 UNITS=0", "QV= 0 UNITS=0",
                "Alarm High Alert=0", "Alarm Low Alert=1", "Alarm Interval=" + alarmInterval, "Alarm Source=" + alarmSource
            };
            if (thermo)
            {
                l.AddRange(new[] { "ERROR 49156", "STATUS 0", "NUM_SENSORS 15", "UNITS 33" });
                for (int i = 1; i <= 15; i++)
                    l.Add("SENSOR# " + i + " " + (200 + i));
            }
            return string.Join("\n", l);
        }

        /// <summary>The check-in report of the node's type; its last line ends the window's check-in.</summary>
        string report()
        {
            string batt = "low batt 0\nbattery (3312mV)";
            switch (family)
            {
                case "hart":
                    return batt;
                case "digital":
                    return "state1 1\ncounter1 " + counter[0].ToString("X8") + "\nfreq1 000A\ninstfreq1 000B\nCnt/Minute1 0010\nstate2 0\ncounter2 " + counter[1].ToString("X8")
                        + "\nfreq2 FFFF\ninstfreq2 0000\n" + batt + "\nCnt/Minute2 0020";
                case "turbine":
                    return batt + "\nvolumeI " + volume.ToString("X8") + "\nvolumeF 0.25\nflow1 1.5\nK factor " + kfactor.ToString("0.000", Inv);
            }
            // The calibration turns counts into mA (mV on a 1-5 V node); the zero offset (mA or V)
            // is added before the scaling: low at 4 mA / 1 V, high at 20 mA / 5 V.
            decimal cal = calLowUser + (loopCounts - calLowCounts) * (calHighUser - calLowUser) / (calHighCounts - calLowCounts);
            decimal scaled = family == "15v" ? SyreMex.Scaling.convert_V_to_units(cal / 1000 + zeroOffset, scaleLow, scaleHigh)
                : SyreMex.Scaling.convert_mA_to_units(cal + zeroOffset, scaleLow, scaleHigh);
            string loop = family == "15v" ? "420 loop A " + cal.ToString("0", Inv) + " mV\nSeq. Num.  = 42" : "420 loop A " + (cal * 1000).ToString("0", Inv) + " uA";
            return batt + "\n420 loop A " + loopCounts.ToString("X4") + "\n" + loop + "\nscaled loop A " + scaled.ToString("0.000", Inv) + "\nalarmHighIsSet 0\nalarmLowIsSet 0\nalarm high threshold " + alarmHigh
                + "\nalarm low threshold " + alarmLow;
        }
    }
}
