using System;
using System.IO;
using System.Linq;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for the firmware store of the nodes whose windows offer an upgrade (Link Scout,
    /// Pressure Scout, Sentinel, Flow Totalizer w/LCD, Mini-A). It answers the node file system
    /// commands frmNodeFileManager sends ("sffs erase", "sffs create &lt;file&gt; &lt;size&gt;",
    /// "sffs write &lt;n&gt;" and then the n bytes, "sffs checkfile &lt;sum of the bytes&gt;",
    /// "sffs appupgrade", "sffs bootupgrade", "sffs radioupgrade", "sffs blinfo") and the transfer of
    /// the serial loaders frmNodeLoad and frmRadioLoad ("load app|radio &lt;file&gt; &lt;size&gt;",
    /// the bytes, each block of 256 answered "OK", then "end"). It keeps the uploaded file; an upgrade
    /// takes the version from the file's name (the part after its last '_': LinkScout_1.03.bin gives
    /// 1.03), which the kind's info reply (App, Radio) and "sffs blinfo" (Bootloader) then report. The
    /// file system holds Capacity bytes; a larger file is answered FAILED.
    /// </summary>
    class Firmware
    {
        const int Capacity = 65536, Block = 256;

        public string App, Radio, Bootloader = "2";
        string file, target;
        byte[] data;
        int received, expected;

        public Firmware(string app, string radio = null)
        {
            App = app;
            Radio = radio;
        }

        /// <summary>True while bytes of the file are awaited.</summary>
        public bool Receiving
        {
            get { return received < expected; }
        }

        /// <summary>Keeps one byte of the file; "OK" at the end of each block and of the bytes awaited.</summary>
        public string Take(byte b)
        {
            data[received++] = b;
            return (received == expected || received % Block == 0) ? "OK" : null;
        }

        /// <summary>Answers a file system or loader line; null for any other line.</summary>
        public string Answer(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string cmd = string.Join(" ", w.Take(2)).ToLowerInvariant();
            string version = (data != null && received == data.Length) ? Path.GetFileNameWithoutExtension(file).Split('_').Last().TrimStart('v', 'V') : null;
            int n;
            switch (cmd.StartsWith("load ") ? "load" : cmd)
            {
                case "sffs erase":
                    file = null;
                    data = null;
                    received = expected = 0;
                    return "OK";
                case "sffs create":
                case "load":
                    if (w.Length != 4 || !int.TryParse(w[3], out n) || n < 1 || n > Capacity)
                        return "FAILED";
                    target = w[1];
                    file = w[2];
                    data = new byte[n];
                    received = 0;
                    expected = cmd == "sffs create" ? 0 : n;
                    return "OK";
                case "sffs write":
                    if (data == null || w.Length != 3 || !int.TryParse(w[2], out n) || received + n > data.Length)
                        return "FAILED";
                    expected = received + n;
                    return "OK";
                case "sffs checkfile":
                    return version != null && w.Length == 3 && w[2] == data.Sum(b => (long)b).ToString() ? "OK" : "FAILED";
                case "sffs appupgrade":
                    return version == null ? "FAILED" : "Fenletec module r" + (App = version);
                case "sffs bootupgrade":
                    if (version == null)
                        return "FAILED";
                    Bootloader = version;
                    return "OK";
                case "sffs radioupgrade":
                    return version == null ? "FAILED" : "Version = " + (Radio = version) + "\nOK";
                case "sffs blinfo":
                    return "BLVER=" + Bootloader;
                case "end":
                    if (version == null)
                        return "FAILED";
                    if (target == "radio")
                        Radio = version;
                    else
                        App = version;
                    return "Version = " + version;
            }
            return null;
        }
    }
}
