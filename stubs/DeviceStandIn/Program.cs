using System;
using System.Collections.Generic;

namespace DeviceStandIn
{
    /// <summary>
    /// Stand-in for the field devices the utility windows talk to over a serial port:
    /// `mono DeviceStandIn.exe &lt;kind&gt;` plays one device kind on standard input/output.
    /// stubs/standin.sh puts it behind a pseudo-terminal the program can open.
    /// </summary>
    static class Program
    {
        /// <summary>Device kinds by name; each kind adds one line here and its own file &lt;Kind&gt;.cs.</summary>
        static readonly Dictionary<string, Func<Device>> Kinds = new Dictionary<string, Func<Device>>
        {
            { "gateway", () => new Gateway(true) },
            { "gateway-locked", () => new Gateway(false) },
            { "nodechecker", () => new NodeChecker("1.80") },
            { "nodechecker-old", () => new NodeChecker("1.60") },
            { "cic", () => new Cic() },
            { "totalizer", () => new Totalizer() },
            { "sentinel", () => new Sentinel() },
            { "linkscout", () => new LinkScout() },
            { "pressurescout", () => new PressureScout() },
            { "wiom", () => new Wiom() },
            { "minia", () => new MiniA() },
        };

        static int Main(string[] args)
        {
            Func<Device> make;
            if (args.Length != 1 || !Kinds.TryGetValue(args[0].Split('_')[0], out make))
            {
                Console.Error.WriteLine("usage: mono DeviceStandIn.exe <kind>[_<option>]; kinds: " + string.Join(", ", Kinds.Keys));
                return 1;
            }
            make().Run();
            return 0;
        }
    }
}
