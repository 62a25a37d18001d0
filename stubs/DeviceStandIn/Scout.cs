using System;
using System.Globalization;
using System.Linq;

namespace DeviceStandIn
{
    /// <summary>
    /// What the Link Scout and Pressure Scout stand-ins share: the node's serial console commands
    /// both answer in the same words (info, program list/id/devname/checkin, radio ...), in the reply
    /// formats frmLinkScout's and frmPressureScout's StringParser read, and the firmware store
    /// (Firmware.cs). Each kind adds its own commands and check-in report.
    /// </summary>
    abstract class Scout : Device
    {
        protected static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        protected int modbusId, checkin, network = 17, group = 2, radioMode = 0, corpId = 1234;
        protected string name = "", key = "";
        bool keyReadable = true, statsEnabled;
        int statsInterval = 1;

        /// <summary>The device name's second word: LINK or MINI.</summary>
        protected abstract string model { get; }
        protected abstract string firmware { get; }
        protected abstract string invalidId { get; }

        protected Scout()
        {
            fw = new Firmware(firmware);
        }

        /// <summary>The kind's own commands; null when the command is a shared one.</summary>
        protected abstract string own(string cmd, string line, string[] w, string[] args);

        public override string Answer(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                return null;
            string cmd = string.Join(" ", w.Take(2)).ToLowerInvariant();
            string[] args = w.Skip(2).ToArray();
            string arg = args.FirstOrDefault();
            int n;
            bool num = int.TryParse(arg, out n);
            lock (this)
            {
                string reply = own(cmd, line, w, args);
                if (reply != null)
                    return reply;
                switch (cmd)
                {
                    case "info":
                        return "Vendor: FENLETEC\nDevice Name: SENTINEL " + model + "\nAP Firmware: r" + fw.App + "\nRadio Firmware: r" + (fw.Radio ?? (radioMode == 0 ? "130.6" : "2.6"));
                    case "program list":
                        return "current node ID " + modbusId;
                    case "program id":
                        if (!num || n < 1 || n > 240)
                            return invalidId;
                        modbusId = n;
                        return "Modbus ID set to " + n;
                    case "program devname":
                        if (line.Length > "program devname".Length)
                            name = arg ?? "";
                        return ("DEVICE NAME set to " + name).Trim();
                    case "program checkin":
                        if (num && n >= 5) checkin = n;
                        return "Checkin Interval set to " + checkin;
                }
                if (w[0].ToLowerInvariant() == "radio")
                    return radio(w, arg, num, n);
            }
            return "* invalid command";
        }

        string radio(string[] w, string arg, bool num, int n)
        {
            string sub = w.Length > 1 ? w[1].ToLowerInvariant() : "";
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
    }
}
