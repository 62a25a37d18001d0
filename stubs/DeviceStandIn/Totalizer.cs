/*
 * Stands in for a flow totalizer on a serial console, answering command lines the same way, by
 * routing on the first word under a lock on the instance and keeping set values in fields. The
 * constructor also starts a timer that passes the check-in report to Reply every check-in
 * interval, 3600 seconds at first. "program checkin" calls schedule again, and a value of 0 stops
 * the timer by setting Timeout.Infinite. The timer callback runs on a thread-pool thread, and
 * report takes the same lock as Answer, so an unsolicited report cannot interleave with a
 * command's changes; the lock is re-entrant, so the "checkin" command can call report from inside
 * Answer. One dictionary of totals feeds both the report and "ftv2 log show", and the clear and
 * zero commands set named entries in it to 0. "clock" stores an offset from the local time instead
 * of changing any clock, and the log refuses "erase" while register logging is on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for a Flow Totalizer w/LCD (FLOW TOTALIZER V2, firmware r1.14.1) on its serial
    /// console, as frmTotalizerV2 talks to it: each command gets the reply lines frmTotalizerV2's
    /// StringParser reads, set commands change the kept values, and every check-in interval the
    /// node prints its report unsolicited, as it does when it checks in.
    /// </summary>
    class Totalizer : Device
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        int modbusId = 1, checkin = 3600, network = 16, group = 1, radioMode = 3, corpId = 1234;
        string name = "", key = "";
        bool keyReadable = true;
        int volumeUnits = 2, kfactorUnits = 2, timebaseUnits = 1, dayOfMonth = 1, resettableMode = 0, resettablePeriod = 1, displayConfig = 0;
        string contractPeriod = "06:00";
        decimal kfactor = 100m;
        float lowFlowCutoff = 0.5f;
        bool lcdAlwaysOn, logRegisters, batchMode, grandTotalZero = true, batchZero;
        bool statsEnabled;
        int statsInterval = 1;
        TimeSpan clockOffset = TimeSpan.Zero;
        // Totals as the report names them.
        readonly Dictionary<string, float> totals = new Dictionary<string, float>
        {
            { "volumeToDate", 12345.5f }, { "volumeLastPeriod", 100.25f }, { "volumeThisPeriod", 50.5f },
            { "volumeResettable", 10.5f }, { "volumeLastMonth", 3000.5f }, { "volumeThisMonth", 1500.75f },
        };
        // Daily log: seconds since 2000-01-01, volume, unit code, battery mV (unit 5 has no name in the window).
        readonly List<string> log = new List<string> { "LOG,757382400,120.5,2,3600", "LOG,757468800,98.25,3,3590", "LOG,757555200,7.5,5,3580" };
        readonly Timer reportTimer;

        public Totalizer()
        {
            fw = new Firmware("1.14.1");
            reportTimer = new Timer(s => Reply(report()));
            schedule();
        }

        void schedule()
        {
            reportTimer.Change(checkin > 0 ? checkin * 1000 : Timeout.Infinite, checkin > 0 ? checkin * 1000 : Timeout.Infinite);
        }

        public override string Answer(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string cmd = string.Join(" ", w.Take(2)).ToLowerInvariant();
            string arg = w.Length > 2 ? w[2] : null;
            lock (this)
            {
                switch (w.Length == 0 ? "" : w[0].ToLowerInvariant())
                {
                    case "info":
                        return "Vendor: FENLETEC\nDevice Name: FLOW TOTALIZER V2\nAP Firmware: r" + fw.App + "\nRadio Firmware: r" + (radioMode == 0 ? "130.6" : "2.6");
                    case "checkin":
                        return report();
                    case "clock":
                        DateTime t;
                        if (w.Length == 3 && DateTime.TryParseExact(w[1] + " " + w[2], "yyyy-MM-dd HH:mm:ss", Inv, DateTimeStyles.None, out t))
                            clockOffset = t - DateTime.Now;
                        return "Current Time: " + (DateTime.Now + clockOffset).ToString("yyyy-MM-dd HH:mm:ss", Inv);
                    case "program":
                        return program(cmd, line, arg);
                    case "radio":
                        return radio(w, arg);
                    case "ftv2":
                        return ftv2(cmd, w, arg);
                }
            }
            return "* invalid command";
        }

        string program(string cmd, string line, string arg)
        {
            switch (cmd)
            {
                case "program list":
                    return "current wait time is 40 = 2s\ncurrent node ID: " + modbusId;
                case "program id":
                    int id;
                    if (!int.TryParse(arg, out id) || id < 1 || id > 240)
                        return "Invalid slave address needs to be in the range of 1-240";
                    modbusId = id;
                    return "Modbus ID set to " + id;
                case "program devname":
                    // Anything after the command, even only spaces, sets the name (blank clears it).
                    if (line.Length > "program devname".Length)
                        name = arg ?? "";
                    return ("DEVICE NAME set to " + name).Trim();
                case "program checkin":
                    int secs;
                    if (arg != null && int.TryParse(arg, out secs) && secs >= 0)
                    {
                        checkin = secs;
                        schedule();
                    }
                    return "Checkin Interval set to " + checkin + " seconds";
                case "program kfactor":
                    decimal k;
                    if (arg != null && decimal.TryParse(arg, NumberStyles.Float, Inv, out k))
                        kfactor = k;
                    return "K Factor = " + kfactor.ToString("0.000", Inv);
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
                    return "RSSI=-62\n\x1B[1;32mCONNECTED\x1B[0m";
                case "cal":
                    return "key         = 0x2001";
                case "show":
                    return "Radio group select " + group + "\nradio_power = 27\nradio_mode = " + radioMode + "\nnode_address = 0x1A2B\ncorporate ID = " + corpId
                        + "\nnetwork = " + network + "\nuart1_baud = 9600";
                case "key":
                    if (w.Length > 2 && w[2] == "e")
                        key = "";
                    else if (w.Length > 2 && (w[2][0] == 'w' || w[2][0] == 'r'))
                    {
                        key = string.Join(" ", w.Skip(2)).Substring(1);
                        keyReadable = w[2][0] == 'r';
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
                    if (w.Length > 3 && int.TryParse(w[2], out n) && int.TryParse(w[3], out int i))
                    {
                        statsEnabled = n == 1;
                        statsInterval = i;
                    }
                    return "Radio Stats Settings: " + (statsEnabled ? 1 : 0) + " " + statsInterval;
            }
            return "* invalid operand";
        }

        string ftv2(string cmd, string[] w, string arg)
        {
            int n;
            bool num = int.TryParse(arg, out n);
            switch (cmd)
            {
                case "ftv2 volumeunits":
                    if (num) volumeUnits = n;
                    return "Volume Units = " + volumeUnits;
                case "ftv2 kfactorunits":
                    if (num) kfactorUnits = n;
                    return "K-Factor Units = " + kfactorUnits;
                case "ftv2 timebaseunits":
                    if (num) timebaseUnits = n;
                    return "Timebase Units = " + timebaseUnits;
                case "ftv2 contractperiod":
                    if (arg != null) contractPeriod = arg;
                    return "contractPeriod = " + contractPeriod;
                case "ftv2 contractdayofmonth":
                    if (num) dayOfMonth = n;
                    return "contractDayofMonth = " + dayOfMonth;
                case "ftv2 clear":
                    string which = arg == null ? "" : arg.ToLowerInvariant();
                    string[] cleared = which == "all" ? totals.Keys.ToArray()
                        : which == "yesterday" ? new[] { "volumeLastPeriod" } : which == "today" ? new[] { "volumeThisPeriod" }
                        : which == "thismonth" ? new[] { "volumeThisMonth" } : which == "lastmonth" ? new[] { "volumeLastMonth" } : null;
                    if (cleared == null)
                        return "ERROR";
                    foreach (string k in cleared)
                        totals[k] = 0;
                    return "Volume Clear " + new[] { "All", "Yesterday", "Today", "ThisMonth", "LastMonth" }.First(x => x.ToLowerInvariant() == which);
                case "ftv2 zero":
                    totals["volumeResettable"] = 0;
                    return "RESETTABLE_TOTAL_ZEROED";
                case "ftv2 logregisters":
                    if (num) logRegisters = n == 1;
                    return "Log Registers " + (logRegisters ? "Enabled" : "Disabled");
                case "ftv2 lcdalwayson":
                    if (num) lcdAlwaysOn = n == 1;
                    return "LCD Always On = " + (lcdAlwaysOn ? "TRUE" : "FALSE");
                case "ftv2 batchmode":
                    if (arg != null) bool.TryParse(arg, out batchMode);
                    return "BATCHMODE " + (batchMode ? "true" : "false");
                case "ftv2 grandtotalzero":
                    if (arg != null) bool.TryParse(arg, out grandTotalZero);
                    return "GRANDTOTAL_ZERO_ENABLE " + (grandTotalZero ? "true" : "false");
                case "ftv2 batchzero":
                    if (arg != null) bool.TryParse(arg, out batchZero);
                    return "BATCH_ZERO_ENABLE " + (batchZero ? "true" : "false");
                case "ftv2 resettablemode":
                    if (num) resettableMode = n;
                    return "Resettable Mode = " + resettableMode;
                case "ftv2 resettableperiod":
                    if (num) resettablePeriod = n;
                    return "Resettable Period = " + resettablePeriod;
                case "ftv2 lowflowcutoff":
                    float f;
                    if (arg != null && float.TryParse(arg, NumberStyles.Float, Inv, out f)) lowFlowCutoff = f;
                    return "Low Flow Cutoff = " + lowFlowCutoff.ToString("0.0000", Inv);
                case "ftv2 displayconfig":
                    if (num) displayConfig = n;
                    return "Display Config = " + displayConfig;
                case "ftv2 log":
                    // The log is not erased while the Modbus registers are fed from it.
                    if (arg == "erase" && logRegisters)
                        return "ERROR";
                    if (arg == "erase")
                        log.Clear();
                    else if (arg == "show")
                        return string.Join("\n", log.Concat(new[] { "volumeLastMonth", "volumeThisMonth", "volumeThisPeriod", "volumeLastPeriod" }.Select(total))) + "\n!";
                    return "!";
            }
            return "ERROR";
        }

        string total(string name)
        {
            return name + " " + totals[name].ToString(Inv);
        }

        /// <summary>The check-in report; "volumeThisMonth" comes last and ends it.</summary>
        string report()
        {
            lock (this)
            {
                return "battery (3600mV)\nlow batt 3300\nvolumeUnits " + volumeUnits + "\nkFactorUnits " + kfactorUnits + "\ntimebaseUnits " + timebaseUnits
                    + "\n" + total("volumeToDate") + "\n" + total("volumeLastPeriod") + "\n" + total("volumeThisPeriod")
                    + "\nflowAvg 1.5\nflowInstant 2.25\nK factor " + kfactor.ToString("0.000", Inv)
                    + "\n" + total("volumeResettable") + "\n" + total("volumeLastMonth") + "\n" + total("volumeThisMonth");
            }
        }
    }
}
