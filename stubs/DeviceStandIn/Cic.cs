using System;
using System.Globalization;
using System.Linq;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for a Chemical Injection Controller V3 (two controllers, with a radio) on its serial
    /// console, as frmChemInj talks to it: each command gets the reply lines frmChemInj's StringParser
    /// reads, and set commands change the kept values. The kind is "cic" (an oil, liquid phase,
    /// controller) or "cic_gas" (a gas phase controller).
    /// </summary>
    class Cic : Device
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly int[] Bauds = { 1200, 2400, 4800, 9600, 19200, 38400, 57600 };
        static readonly int[] Uarts = { 0x00, 0xC0, 0x80, 0x08, 0xC8, 0x88 };

        readonly bool gas;
        int modbusId = 1, checkin = 600, network = 16, group = 1, power = 5, baud = 9600, uart = 0x00;
        string name = "";

        /// <summary>Controller values, one row per controller, in the order "cic N show" prints them.</summary>
        readonly string[][] controllers;
        static readonly string[] Fields = { "mode", "POT", "POI", "prod_rate", "dosing_amount", "dosing_units", "error_status",
            "calc_POT", "calc_POI", "hours_since_cal", "internal_temp", "analog_uA", "analog_mV", "tank_level", "analog_scaled",
            "tank_vol", "vol_pumped_this_period", "vol_pumped_last_period", "pump", "valve", "aux", "calibration" };

        public Cic()
        {
            gas = Environment.GetCommandLineArgs().Last().EndsWith("_gas");
            controllers = new[]
            {
                // controller 1: MANUAL, running, no errors
                new[] { "0", "30", "600", gas ? "850" : "150", gas ? "12" : "40", gas ? "gal/MMCF" : "ppm", "0",
                    "28", "600", "12", "24", "12000", "0", "48", "48.5", "250.5", "3.25", "4.1", "ON", "OPEN", "OFF", "IDLE" },
                // controller 2: OFF, low tank and a calibration error, calibrating
                new[] { "1", "45", "900", gas ? "400" : "75", gas ? "3" : "25", gas ? "qt/MMCF" : "ppm", "34",
                    "44", "900", "230", "-5", "4000", "0", "6", "6.25", "31.5", "0.5", "1.75", "OFF", "CLOSED", "ON", "ACTIVE" },
            };
        }

        public override string Answer(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string cmd = string.Join(" ", w.Take(2)).ToLowerInvariant();
            string arg = w.Skip(2).FirstOrDefault();
            int n;
            bool num = int.TryParse(arg, out n);
            lock (this)
            {
                switch (w.Length == 0 ? "" : w[0].ToLowerInvariant())
                {
                    case "info":
                        return "Device Name: CHEMICAL INJECTION CONTROLLER V3\nVendor: FENLETEC\nPhase: " + (gas ? "GAS" : "OIL")
                            + "\nAP Firmware: r3.10\nRadio Firmware: r2.50";
                    case "clock":
                        return "clock = " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                    case "cic":
                        if (w.Length == 3 && w[2].ToLowerInvariant() == "show" && int.TryParse(w[1], out n) && n >= 0 && n < controllers.Length)
                            return "controller = " + n + "\n" + string.Join("\n", Fields.Select((f, i) => f + " = " + controllers[n][i]));
                        break;
                    case "program":
                        switch (cmd)
                        {
                            case "program list":
                                return "Baud Rate: " + baud + "\nUART: " + uart.ToString("X2") + "\nMODBUS Slave ID: " + modbusId;
                            case "program id":
                                if (!num || n < 1 || n > 240)
                                    return "Invalid: Modbus address needs to be in the range of 1-240";
                                modbusId = n;
                                return "MODBUS Slave ID: " + modbusId;
                            case "program devname":
                                if (line.Length > "program devname".Length)
                                    name = arg ?? "";
                                return ("DEVICE NAME set to " + name).Trim();
                            case "program checkin":
                                if (num && n >= 5) checkin = n;
                                return "Checkin Interval set to " + checkin + " seconds";
                            case "program baud":
                                if (num && Bauds.Contains(n)) baud = n;
                                return "Baud Rate: " + baud;
                            case "program uart":
                                if (arg != null && int.TryParse(arg, NumberStyles.HexNumber, Inv, out n) && Uarts.Contains(n)) uart = n;
                                return "UART: " + uart.ToString("X2");
                        }
                        return "* invalid operand";
                    case "radio":
                        return radio(w.Length > 1 ? w[1].ToLowerInvariant() : "", num, n);
                }
            }
            return "* invalid command";
        }

        string radio(string sub, bool num, int n)
        {
            switch (sub)
            {
                case "":
                    return "RSSI=-58\nCONNECTED";
                case "cal":
                    return "key         = 0x2001";
                case "show":
                    return "Radio group select " + group + "\nradio_power = " + (ushort)(short)power + "\nradio_mode = 0\nnode_address = 0x2C3D\ncorporate ID = 4321"
                        + "\nnetwork = " + network + "---\nuart1_baud = 9600";
                case "power":
                    if (num) power = n;
                    return "----power = " + power + "----";
                case "network":
                case "group":
                    if (num && sub == "network") network = n;
                    if (num && sub == "group") group = n;
                    return "----network group = " + group + " network " + network + "----";
            }
            return "* invalid operand";
        }
    }
}
