using System.Globalization;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for a Pressure Scout ("SENTINEL MINI", firmware r1.05) on its serial console as
    /// frmPressureScout and its calibration, zero and specific gravity windows talk to it. The node
    /// samples every "program checkin" seconds and checks in every "program samplecount" samples; its
    /// check-in report is the register dump. The kind is "pressurescout", "pressurescout_repeater"
    /// for a node whose radio is in repeater mode (3), or "pressurescout_oldradio" for a node whose
    /// radio firmware (2.4) cannot encrypt.
    /// </summary>
    class PressureScout : Scout
    {
        int samples = 5, wait = 20, deadband = 0;
        decimal scaleLow = 0m, scaleHigh = 0m, scaleOffset = 0m, gain = 1m, specGrav = 1m, zeroOffset = 0m;
        decimal calLowUser = 0m, calHighUser = 100m;
        const int calLowCounts = 400, calHighCounts = 3600;
        /// <summary>The pressure (PSI) the sensor measures, and its span.</summary>
        const decimal measured = 52.34m, span = 100m;
        string alarmHigh = "80", alarmLow = "Disabled";

        public PressureScout()
        {
            modbusId = 7;
            checkin = 60;
            network = 16;
            group = 1;
            if (System.Environment.GetCommandLineArgs()[1].EndsWith("_repeater"))
                radioMode = 3;
            if (System.Environment.GetCommandLineArgs()[1].EndsWith("_oldradio"))
                fw.Radio = "2.4";
        }

        protected override string model { get { return "MINI"; } }
        protected override string firmware { get { return "1.05"; } }
        protected override string invalidId { get { return "Invalid Modbus ID needs to be in the range of 1-240"; } }

        static bool dec(string s, out decimal v)
        {
            return decimal.TryParse(s, NumberStyles.Float, Inv, out v);
        }

        protected override string own(string cmd, string line, string[] w, string[] args)
        {
            string arg = args.Length > 0 ? args[0] : null;
            decimal v;
            int n;
            switch (cmd)
            {
                case "checkin":
                    // The pressure takes the gain and the zero offset. The scaled value is that
                    // pressure over the specific gravity, scaled (once low and high differ) from low
                    // at 0 PSI to high at the span, plus the offset.
                    decimal psi = measured * gain + zeroOffset, head = psi / specGrav;
                    decimal scaled = scaleLow == scaleHigh ? head : scaleLow + head * (scaleHigh - scaleLow) / span + scaleOffset;
                    return "Using ID = " + modbusId + "\nsensor mV = 1234 mV\nPSI int = " + (int)psi + "\nPSI x100 int = " + (int)System.Math.Round(psi * 100)
                        + "\nalarm1 = 0\nalarm2 = 0\nlow batt = 0\nsensor span = " + span
                        + "\nerror status = 0\nPSI float = " + psi.ToString("0.00", Inv) + "\nscaled 2f = " + scaled.ToString("0.00", Inv) + "\nalarm threshold high = " + alarmHigh
                        + "\nbattery = 3600mV\nalarm threshold low = " + alarmLow;
                case "program samplecount":
                    if (int.TryParse(arg, out n) && n >= 1) samples = n;
                    return "Samples / Checkin = " + samples;
                case "program gain":
                    if (arg != null)
                    {
                        if (!dec(arg, out v) || v < 0.95m || v > 1.05m)
                            return "Invalid Gain Factor: Must be 0.95 - 1.05";
                        gain = v;
                    }
                    return "Gain Factor = " + gain.ToString("0.000", Inv);
                case "program specgrav":
                    if (arg != null && dec(arg, out v)) specGrav = v;
                    return "Specific Gravity = " + specGrav.ToString("0.000", Inv);
                case "program wait":
                    if (int.TryParse(arg, out n)) wait = n;
                    return "Wait time set to " + wait;
                case "scale":
                case "scale 0":
                    // scale 0 <low> <high> <offset>
                    if (args.Length == 3 && dec(args[0], out scaleLow) && dec(args[1], out scaleHigh))
                        dec(args[2], out scaleOffset);
                    return "A2 scaling: low= " + scaleLow.ToString(Inv) + ", high= " + scaleHigh.ToString(Inv) + ", offset= " + scaleOffset.ToString(Inv);
                case "sensor alarm1":
                case "sensor alarm2":
                    bool hi = cmd.EndsWith("1");
                    if (arg != null)
                    {
                        string setting = arg.ToLowerInvariant() == "off" ? "Disabled" : dec(arg, out v) ? v.ToString(Inv) : null;
                        if (setting == null)
                            return "ERROR";
                        if (hi) alarmHigh = setting; else alarmLow = setting;
                    }
                    return (hi ? "Alarm1: " + alarmHigh : "Alarm2: " + alarmLow);
                case "sensor cal":
                    string what = (arg ?? "").ToLowerInvariant();
                    bool value = args.Length > 1 && dec(args[1], out v);
                    if (what == "low" && value)
                        dec(args[1], out calLowUser);
                    else if (what == "high" && value)
                        dec(args[1], out calHighUser);
                    else if (what == "reset")
                    {
                        calLowUser = 0m;
                        calHighUser = 100m;
                    }
                    else if (what != "show")
                        return "CAL: ERROR bad value";
                    decimal scale = (calHighUser - calLowUser) / (calHighCounts - calLowCounts);
                    string low = "CAL: A2 CL=" + calLowCounts + " UL=" + calLowUser.ToString(Inv);
                    string high = "CAL: A2 CH=" + calHighCounts + " UH=" + calHighUser.ToString(Inv)
                        + "\nCAL: A2 SCALE=" + scale.ToString("0.000000", Inv) + " OFFS=" + (calLowUser - scale * calLowCounts).ToString("0.000", Inv);
                    return what == "low" ? low : what == "high" ? high : low + "\n" + high;
                case "sensor zero":
                    // sensor zero <channel> <value> | show | reset
                    string z = args.Length > 1 ? args[1].ToLowerInvariant() : "";
                    if (z == "reset")
                        zeroOffset = 0;
                    else if (z != "show" && !dec(z, out zeroOffset))
                        return "ZERO: ERROR bad value";
                    return "ZERO: A2 OFFS=" + zeroOffset.ToString(Inv);
                case "sensor deadband":
                    // A deadband wider than the sensor's span is refused.
                    if (arg != null)
                    {
                        if (!int.TryParse(arg, out n) || n > span)
                            return "Deadband: ERROR";
                        deadband = n;
                    }
                    return "Deadband: " + deadband;
                case "sensor on":
                    return "CHECKINS HAVE BEEN DISABLED";
                case "sensor off":
                    return "CHECKINS HAVE BEEN ENABLED";
            }
            return null;
        }
    }
}
