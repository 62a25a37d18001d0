using System.Collections.Generic;
using System.Linq;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for a Link Scout ("SENTINEL LINK", firmware r1.02) with two HART devices behind it,
    /// at polling addresses 0 and 3, on its serial console as frmLinkScout and frmSensorPowerHART talk
    /// to it: HART select, check-in report (HARTn lines, battery, loop current), "hart show", and the
    /// HART scan and address change. The kind is "linkscout".
    /// </summary>
    class LinkScout : Scout
    {
        /// <summary>HART devices by polling address: manufacturer, type, device id, PV and write
        /// protection (1: the device refuses a new polling address).</summary>
        readonly SortedDictionary<int, int[]> devices = new SortedDictionary<int, int[]>
        {
            { 0, new[] { 38, 12, 123456, 1250, 1 } },
            { 3, new[] { 81, 7, 654321, 4420, 0 } },
        };
        int select = 0x0009;

        public LinkScout()
        {
            modbusId = 5;
            checkin = 300;
        }

        protected override string model { get { return "LINK"; } }
        protected override string firmware { get { return "1.02"; } }
        protected override string invalidId { get { return "Invalid Modbus address needs to be in the range of 1-240"; } }

        protected override string own(string cmd, string line, string[] w, string[] args)
        {
            int a, b;
            switch (cmd)
            {
                case "checkin":
                    return "Using ID = " + modbusId + "\n"
                        + string.Join("\n", Enumerable.Range(0, 16).Where(i => 0 != (select & (1 << i)))
                            .Select(i => "HART" + i + ": " + (devices.ContainsKey(i) ? "PV " + (devices[i][3] / 100m).ToString(Inv) : "Not Found")))
                        + "\nlow batt = 3.3v\nbattery = 3600mV\nLoop Current = 12000 uA";
                case "hart select":
                    if (args.Length == 1)
                        int.TryParse(args[0], System.Globalization.NumberStyles.HexNumber, Inv, out select);
                    return "HART Select set to " + select.ToString("X4");
                case "hart show":
                    List<string> l = new List<string>();
                    foreach (KeyValuePair<int, int[]> d in devices.Where(x => 0 != (select & (1 << x.Key))))
                    {
                        l.Add("HART DEVICE " + d.Key + " MFR:" + d.Value[0] + " TYPE:" + d.Value[1] + " ID:" + d.Value[2]);
                        l.Add("DEV_STS:0x00");
                        l.Add("PV= " + (d.Value[3] / 100m).ToString(Inv) + " UNITS=32");
                        l.Add("SV= 21.5 UNITS=32");
                        l.Add("TV= 0 UNITS=0");
                        l.Add("QV= 0 UNITS=0");
                    }
                    return l.Count == 0 ? "No HART devices found" : string.Join("\n", l);
                case "hart find":
                    return string.Join("", devices.Keys.Select(x => "Found HART " + x + "\n")) + "All HART Devices Found";
                case "hart addr":
                    if (args.Length == 2 && int.TryParse(args[0], out a) && int.TryParse(args[1], out b) && devices.ContainsKey(a) && !devices.ContainsKey(b) && devices[a][4] == 0)
                    {
                        devices[b] = devices[a];
                        devices.Remove(a);
                        return "Success";
                    }
                    return "Failed";
            }
            return null;
        }
    }
}
