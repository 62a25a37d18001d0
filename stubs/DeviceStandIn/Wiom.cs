using System;
using System.Globalization;
using System.Linq;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for a Wireless-IO Control Module (WIRELESS-IO CONTROL MODULE, AP firmware r0.15,
    /// radio r2.60) on its serial console, as frmWirelessIO_Module talks to it: four analog inputs
    /// and outputs, two digital inputs, two relays and counters. Each command gets the reply lines
    /// the window's StringParser reads and set commands change the kept values. "reboot" prints the
    /// start-up banner. "wiom_gateway" starts in the local (gateway side) radio mode 0 instead of the
    /// remote mode 1. The Mini-A kind (MiniA.cs) changes the parts that differ.
    /// </summary>
    class Wiom : Device
    {
        protected static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        protected int channels = 4;
        protected int modbusId = 1, checkin = 60, network = 19, group = 1, power = 5, radioMode = 1, corpId = 1234;
        protected string name = "", key = null;
        protected bool keyReadable = true, stateChange = true;
        protected float[] scaleLow = { 0f, 0f, 0f, 0f }, scaleHigh = { 100f, 0f, 0f, 0f }, adjust = { 0f, 0f, 0f, 0f };
        protected decimal[] zeroOffset = new decimal[4];
        protected int commFail = 0, mesgFail = 60, failMask = 0x01;
        protected int[] debounce = { 50, 50 };
        protected int[] aoFail = { 4000, 4000, 4000, 4000 }, ao = { 4000, 4000, 4000, 4000 };
        protected int[] relay = { 0, 0 };
        protected uint[] counter = { 10, 20 };
        protected int[] latchOpen = { 0, 1 }, latchPending = { 0, 0 };
        protected bool[] latch = { false, true };

        /// <summary>
        /// What each analog input reads: uA on a 4-20 mA input (its bit set in modeMask), mV on a
        /// 1-5 V one. A zero value sets offset = value - reading, so the window's "Non-Zeroed
        /// Reading" (value - offset) is the reading.
        /// </summary>
        protected int modeMask = 0x05;
        protected int[] input = { 12000, 4000, 8000, 3000 };

        public Wiom()
        {
            if (Environment.GetCommandLineArgs().Last().EndsWith("_gateway"))
                radioMode = 0;
        }

        protected virtual string Info
        {
            get { return "Device Name: WIRELESS-IO CONTROL MODULE\nVendor: FENLETEC\nAP Firmware: r0.15\nRadio Firmware: r2.60"; }
        }

        protected virtual string Banner
        {
            get { return "FenleTec Wireless-IO Control Module r0.15"; }
        }

        public override string Answer(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                return null;
            lock (this)
            {
                switch (w[0].ToLowerInvariant())
                {
                    case "info":
                        return Info;
                    case "reboot":
                        return Banner;
                    case "checkin":
                        return Report();
                    case "program":
                        return program(line, w);
                    case "radio":
                        return radio(w);
                    case "scale":
                        return scale(w);
                    case "ao":
                        return analogOut(w);
                    case "sensor":
                        return sensorZero(w);
                }
            }
            return "* invalid command";
        }

        string program(string line, string[] w)
        {
            string sub = w.Length > 1 ? w[1].ToLowerInvariant() : "";
            string arg = w.Length > 2 ? w[2] : null;
            int n;
            switch (sub)
            {
                case "list":
                    return "MODBUS Slave ID: " + modbusId;
                case "id":
                    if (int.TryParse(arg, out n) && n >= 1 && n <= 240)
                        modbusId = n;
                    else
                        return "Invalid Modbus ID needs to be in the range of 1-240";
                    return "MODBUS Slave ID: " + modbusId;
                case "devname":
                    // "program devname" reads; anything after it (spaces alone clear) sets the name.
                    if (line.Length > "program devname".Length)
                        name = line.Substring("program devname".Length).Trim();
                    return ("DEVICE NAME set to " + name).TrimEnd();
                case "checkin":
                    if (int.TryParse(arg, out n) && n >= 5 && n <= 7200)
                        checkin = n;
                    return "Checkin Interval set to " + checkin + " seconds";
                case "statechange":
                    if (arg != null)
                        stateChange = arg.ToUpperInvariant() == "ON" || arg == "1";
                    return "State Change Checkin " + (stateChange ? "ON" : "OFF");
                case "commfail":
                    if (int.TryParse(arg, out n))
                        commFail = n;
                    return commFail == 0 ? "Comm Failsafe is OFF" : "Comm Failsafe set to " + commFail + " seconds";
                case "mesgfail":
                    if (int.TryParse(arg, out n))
                        mesgFail = n;
                    return mesgFail == 0 ? "Mesg Failsafe is OFF" : "Mesg Failsafe set to " + mesgFail + " seconds";
                case "failmask":
                    if (arg != null && int.TryParse(arg, NumberStyles.HexNumber, Inv, out n))
                        failMask = n & 0x05;
                    return "Relay FailMask: " + failMask.ToString("X2");
                case "debounce":
                    if (arg != null)
                    {
                        int[] v = arg.Split(',').Select(x => int.TryParse(x, out n) ? n : -1).ToArray();
                        if (v.Length == 2 && v.All(x => x >= 0))
                            debounce = v;
                    }
                    return "Debounce: " + string.Join(",", debounce);
                case "statelatch":
                    return stateLatch(w);
                case "relay":
                    int r, s;
                    if (w.Length == 4 && int.TryParse(w[2], out r) && r >= 1 && r <= 2 && int.TryParse(w[3], out s))
                    {
                        relay[r - 1] = s != 0 ? 1 : 0;
                        return "Relay Output " + r + " set " + (relay[r - 1] == 1 ? "HIGH" : "LOW");
                    }
                    break;
                case "countclr":
                    if (int.TryParse(arg, out n) && n >= 1 && n <= 2)
                    {
                        counter[n - 1] = 0;
                        return "Counter " + n + " Cleared to 0x00000000";
                    }
                    break;
            }
            return "* invalid operand";
        }

        /// <summary>The module reports its latches; it has no latch settings to write.</summary>
        protected virtual string stateLatch(string[] w)
        {
            return string.Join("\n", Enumerable.Range(0, 2).Select(i => "State Change Latch " + (i + 1) + ": "
                + (latch[i] ? "open=" + latchOpen[i] + " pending=" + latchPending[i] : "OFF")));
        }

        string radio(string[] w)
        {
            string sub = w.Length > 1 ? w[1].ToLowerInvariant() : "";
            string arg = w.Length > 2 ? w[2] : null;
            int n;
            switch (sub)
            {
                case "":
                    return "RSSI=-60\nCONNECTED";
                case "show":
                    return "Radio group select " + group
                        + "\nradio_power = " + (ushort)(short)power
                        + "\nradio_mode = " + radioMode
                        + "\nnode_address = 0x0102"
                        + "\ncorporate ID = " + corpId
                        + "\nnetwork = " + network + "---"
                        + "\nuart1_baud = 9600";
                case "network":
                    if (int.TryParse(arg, out n))
                        network = n;
                    return "----network group = " + group;
                case "group":
                    if (int.TryParse(arg, out n))
                        group = n;
                    return "----network group = " + group;
                case "power":
                    if (int.TryParse(arg, out n))
                        power = n;
                    return "----power = " + power;
                case "mode":
                    if (int.TryParse(arg, out n))
                        radioMode = n;
                    return "----mode = " + radioMode;
                case "cal":
                    return "key         = 0x2001";
                case "corpid":
                    if (int.TryParse(arg, out n))
                        corpId = n;
                    // Padded with dashes to 27 characters: four for a four-digit ID.
                    return ("----corporate ID = " + corpId).PadRight(27, '-');
                case "key":
                    // "radio key" reads; "e" erases; "r<key>" sets a readable and "w<key>" a
                    // write-only key.
                    if (arg == "e")
                        key = null;
                    else if (arg != null && arg.Length > 1 && (arg[0] == 'r' || arg[0] == 'w'))
                    {
                        key = arg.Substring(1);
                        keyReadable = arg[0] == 'r';
                    }
                    return "Key: " + (key == null ? "Not Set" : keyReadable ? key : "Not Readable");
            }
            return "* invalid operand";
        }

        /// <summary>
        /// "scale" lists every input; "scale ch low high" sets one and "scale ch" disables it.
        /// "scale adjust [ch x]" does the same for the adjustment.
        /// </summary>
        string scale(string[] w)
        {
            int ch;
            float low, high, adj;
            if (w.Length > 1 && w[1].ToLowerInvariant() == "adjust")
            {
                if (w.Length > 2 && int.TryParse(w[2], out ch) && ch >= 0 && ch < channels)
                {
                    adjust[ch] = w.Length > 3 && float.TryParse(w[3], NumberStyles.Float, Inv, out adj) ? adj : 0f;
                    return scaleAdjLine(ch);
                }
                return string.Join("\n", Enumerable.Range(0, channels).Select(scaleAdjLine));
            }
            if (w.Length > 1 && int.TryParse(w[1], out ch) && ch >= 0 && ch < channels)
            {
                if (w.Length > 3 && float.TryParse(w[2], NumberStyles.Float, Inv, out low) && float.TryParse(w[3], NumberStyles.Float, Inv, out high))
                {
                    scaleLow[ch] = low;
                    scaleHigh[ch] = high;
                }
                else
                    scaleLow[ch] = scaleHigh[ch] = 0f;
                return scaleLine(ch);
            }
            return string.Join("\n", Enumerable.Range(0, channels).Select(scaleLine));
        }

        string scaleLine(int ch)
        {
            if (scaleLow[ch] == 0f && scaleHigh[ch] == 0f)
                return "SCALE Ch=" + ch + " Disabled";
            return "SCALE Ch=" + ch + " Low=" + scaleLow[ch].ToString(Inv) + " High=" + scaleHigh[ch].ToString(Inv);
        }

        string scaleAdjLine(int ch)
        {
            return "SCALE_ADJ Ch=" + ch + " Adj=" + adjust[ch].ToString(Inv);
        }

        /// <summary>"ao fail [a,b,c,d]" reads or sets the failsafe outputs; "ao ch uA" sets an output.</summary>
        string analogOut(string[] w)
        {
            int ch, uA;
            if (w.Length > 1 && w[1].ToLowerInvariant() == "fail")
            {
                if (w.Length > 2)
                {
                    int[] v = w[2].Split(',').Select(x => int.TryParse(x, out uA) ? uA : -1).ToArray();
                    if (v.Length == 4 && v.All(x => x >= 0 && x <= 24000))
                        aoFail = v;
                }
                return "AnalogFail: " + string.Join(",", aoFail);
            }
            if (w.Length == 3 && int.TryParse(w[1], out ch) && ch >= 0 && ch < 4 && int.TryParse(w[2], out uA) && uA >= 0 && uA <= 24000)
            {
                ao[ch] = uA;
                return "AO" + ch + " set to " + uA + "uA/" + (uA / 1000m).ToString("0.000", Inv) + "mA";
            }
            return "* invalid operand";
        }

        /// <summary>
        /// "sensor zero ch value|show|reset": the reply gives the zero offset; a value outside
        /// 0-25 is refused with an error line.
        /// </summary>
        string sensorZero(string[] w)
        {
            int ch;
            decimal v;
            if (w.Length != 4 || w[1].ToLowerInvariant() != "zero" || !int.TryParse(w[2], out ch) || ch < 0 || ch >= channels)
                return "* invalid operand";
            if (w[3] == "reset")
                zeroOffset[ch] = 0;
            else if (w[3] != "show")
            {
                if (!decimal.TryParse(w[3], NumberStyles.Float, Inv, out v) || v < 0 || v > 25)
                    return "ZERO: ERROR value out of range";
                zeroOffset[ch] = v - reading(ch);
            }
            return "ZERO: OFFS x=" + zeroOffset[ch].ToString(Inv);
        }

        bool currentInput(int ch)
        {
            return (modeMask & (1 << ch)) != 0;
        }

        /// <summary>An input's reading in mA or V.</summary>
        decimal reading(int ch)
        {
            return input[ch] / 1000m;
        }

        /// <summary>
        /// The input's reading with its zero offset and adjustment, in scale units: low at 4 mA / 1 V,
        /// high at 20 mA / 5 V (0 while scaling is disabled).
        /// </summary>
        float scaled(int ch)
        {
            decimal x = reading(ch) + zeroOffset[ch] + (decimal)adjust[ch];
            return (float)(currentInput(ch) ? SyreMex.Scaling.convert_mA_to_units(x, (decimal)scaleLow[ch], (decimal)scaleHigh[ch])
                : SyreMex.Scaling.convert_V_to_units(x, (decimal)scaleLow[ch], (decimal)scaleHigh[ch]));
        }

        /// <summary>The check-in dump's analog input lines.</summary>
        protected string Inputs()
        {
            return "ai_mode_mask=" + modeMask.ToString("X2") + string.Concat(Enumerable.Range(0, channels).Select(ch =>
                "\nai" + ch + "=" + input[ch].ToString("X4") + (currentInput(ch) ? "uA" : "mV")));
        }

        /// <summary>The check-in dump's scaled readings, as float bits.</summary>
        protected string Scaled()
        {
            return string.Concat(Enumerable.Range(0, channels).Select(ch =>
                "\nscaled" + ch + "=" + BitConverter.ToUInt32(BitConverter.GetBytes(scaled(ch)), 0).ToString("X8")));
        }

        /// <summary>The check-in dump: readings as hex, ended by the battery line.</summary>
        protected virtual string Report()
        {
            return Inputs()
                + "\nao0=" + ao[0].ToString("X4") + "uA\nao1=" + ao[1].ToString("X4") + "uA\nao2=" + ao[2].ToString("X4") + "uA\nao3=" + ao[3].ToString("X4") + "uA"
                + "\ndi0=0001\ndi1=0000"
                + "\ndo0=" + relay[0].ToString("X4") + "\ndo1=" + relay[1].ToString("X4")
                + Scaled()
                + "\ncounter0=" + counter[0].ToString("X8") + "\ncounter1=" + counter[1].ToString("X8")
                + "\ninstfreq0=0005\ninstfreq1=0000\nfreq0=0004\nfreq1=0000\nCnt/Minute0=0003\nCnt/Minute1=0000"
                + "\nbattery voltage (3600mV)";
        }
    }
}
