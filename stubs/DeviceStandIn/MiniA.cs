using System;
using System.Linq;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for a Wireless-IO Module Mini-A (wireless RSD module) on its serial console, as
    /// frmWIOModule_MiniA talks to it: the Wireless-IO Module's console (Wiom.cs) with one analog
    /// input, a radio mode, and state change latches that are set with a duration
    /// ("program statelatch ch 0|1 seconds"). An option gives the radio firmware version
    /// ("minia_2.40": a radio before 2.5, which has no key).
    /// </summary>
    class MiniA : Wiom
    {
        readonly int[] latchDuration = { 0, 30 };

        public MiniA()
        {
            channels = 1;
            modeMask = 0;
            input = new[] { 4000 };
            string kind = Environment.GetCommandLineArgs().Last();
            fw = new Firmware("1.02", kind.Contains("_") ? kind.Substring(kind.IndexOf('_') + 1) : "2.60");
        }

        protected override string Info
        {
            get { return "Device Name: WIRELESS RSD MODULE\nVendor: FENLETEC\nAP Firmware: r" + fw.App + "\nRadio Firmware: r" + fw.Radio; }
        }

        protected override string Banner
        {
            get { return "FenleTec Wireless RSD Module r" + fw.App; }
        }

        protected override string stateLatch(string[] w)
        {
            int ch, on, duration;
            if (w.Length == 5 && int.TryParse(w[2], out ch) && ch >= 1 && ch <= 2 && int.TryParse(w[3], out on) && int.TryParse(w[4], out duration))
            {
                latch[ch - 1] = on != 0;
                latchDuration[ch - 1] = latch[ch - 1] ? duration : 0;
                return latchLine(ch - 1);
            }
            return string.Join("\n", Enumerable.Range(0, 2).Select(latchLine));
        }

        string latchLine(int i)
        {
            return "State Change Latch " + (i + 1) + ": " + (latch[i] ? "ON duration=" + latchDuration[i] : "OFF");
        }

        protected override string Report()
        {
            return Inputs()
                + "\ndi0=0001\ndi1=0000"
                + "\ndo0=" + relay[0].ToString("X4") + "\ndo1=" + relay[1].ToString("X4")
                + Scaled()
                + "\ncounter0=" + counter[0].ToString("X8") + "\ncounter1=" + counter[1].ToString("X8")
                + "\nbattery voltage (3600mV)";
        }
    }
}
