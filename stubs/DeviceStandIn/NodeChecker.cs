using System;
using System.Collections.Generic;
using System.Globalization;
using SyreMex;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for the node checker's serial console and the nodes it reaches over the air
    /// (kind "nodechecker"; "nodechecker-old" is firmware 1.60, before packet suppression). The
    /// console echoes every command line, then answers:
    ///   info              -> NODE CHECKER &lt;version&gt;
    ///   node ID           -> NODE ID TYPE t MAIN m RADIO r ADDR a CORP c NETWORK n GROUP g
    ///                        (or NODE ID NOT FOUND); that node becomes the target
    ///   o&lt;hex frame&gt;      -> OK, then the target node's reply frames, one hex line each
    ///   h&lt;hex frame&gt;      -> OK, then the reply of the target's HART device (hex), if any
    ///   rpsuppress N      -> OK
    ///   anything else     -> ERROR
    /// Nodes by Modbus ID: 1 a HART node (HartNode, with a HART device at polling address 0),
    /// 2 a digital I/O node (LEVELSAVER: two relay channels, state change check-in, failsafe
    /// timers), 3 a Pressure Scout (MINI_ANALOG: alarms, sample count, scaling, zero), 4 a Link
    /// Scout (RemoteNode.cs), 5 a two-input analog node (SOURCFF: sensor on times, scaling and zero
    /// of inputs A and B, state latch, debounce, counters), 6 a turbine flow meter (TURBIN_BIPHASE:
    /// K-factor, total volume), 7 a Modbus master (TASK_1: program steps and their serial
    /// settings), 8 a Float Scout (FLOATSCOUT: level input C, level zero and level cutoffs), 9 a
    /// specific gravity node (SG_SCOUT: analog input A and specific gravity), 10 a Prosonix flow
    /// meter (PROSONIX_FLOW: check-in in seconds) and 11 a Modbus master (GALAXY: as TASK_1).
    /// </summary>
    class NodeChecker : Device
    {
        const string CorporateId = "0x0042";
        readonly string version;
        readonly List<Node> nodes = new List<Node>();
        Node target;

        public NodeChecker(string version)
        {
            this.version = version;
            nodes.Add(new HartNode(1, frmMain.DevType.HART, false));
            nodes.Add(new TagNode(2, frmMain.DevType.LEVELSAVER));
            nodes.Add(new TagNode(3, frmMain.DevType.MINI_ANALOG));
            nodes.Add(new RemoteNode(4, frmMain.DevType.LINK_SCOUT, "TANKS"));
            nodes.Add(new TagNode(5, frmMain.DevType.SOURCFF));
            nodes.Add(new TagNode(6, frmMain.DevType.TURBIN_BIPHASE));
            nodes.Add(new TagNode(7, frmMain.DevType.TASK_1));
            nodes.Add(new TagNode(8, frmMain.DevType.FLOATSCOUT));
            nodes.Add(new TagNode(9, frmMain.DevType.SG_SCOUT));
            nodes.Add(new TagNode(10, frmMain.DevType.PROSONIX_FLOW));
            nodes.Add(new TagNode(11, frmMain.DevType.GALAXY));
        }

        public override string Answer(string line)
        {
            line = line.Trim();
            string reply = answer(line);
            return line + "\n" + reply;
        }

        string answer(string line)
        {
            if (line == "info")
                return "NODE CHECKER " + version;
            if (line.StartsWith("rpsuppress "))
                return "OK";
            if (line.StartsWith("node "))
            {
                byte id;
                string arg = line.Substring(5).Trim();
                target = byte.TryParse(arg, out id) ? nodes.Find(n => n.ModbusId == id) : null;
                if (target == null)
                    return "NODE " + arg + " NOT FOUND";
                return "NODE " + target.ModbusId + " TYPE " + (int)target.Type + " MAIN " + target.MainVersion + " RADIO " + target.RadioVersion
                    + " ADDR 0x" + target.RadioAddress.ToString("X4") + " CORP " + CorporateId + " NETWORK " + target.Network + " GROUP " + target.Group;
            }
            if (line.StartsWith("o") && target != null)
            {
                List<ota_frame> replies = target.Answer(new ota_frame(line.Substring(1)));
                if (replies == null || replies.Count == 0)
                    return "OK";
                return "OK\n" + string.Join("\n", replies.ConvertAll(f => f.ToString()).ToArray());
            }
            if (line.StartsWith("h") && target != null)
            {
                byte[] reply = target.AnswerHART(Gateway.Hex(line.Substring(1)));
                return reply == null ? "OK" : "OK\n" + Gateway.Hex(reply);
            }
            return "ERROR";
        }
    }

    /// <summary>
    /// A node that keeps its parameters as tag/value pairs (sfConfig.NCConfigTag) in the order it
    /// reports them, as the node checker's configuration window sends and reads them: every node
    /// of the node checker but the HART node (RemoteNode.cs builds on it).
    /// </summary>
    class TagNode : Node
    {
        protected readonly List<KeyValuePair<byte, byte[]>> values = new List<KeyValuePair<byte, byte[]>>();
        /// <summary>Zero offsets of inputs A and B: analog signal, the pressure (non-standard, A) or the Float Scout's level (A).</summary>
        readonly float[] zeroOffset = new float[2];
        /// <summary>What the inputs read: the analog signal (mA or V), the pressure, the Float Scout's level in inches.</summary>
        const float MeasuredCurrent = 4.02f, MeasuredPressure = 0.35f, MeasuredLevel = 100.5f;
        /// <summary>Counters CLEAR_COUNTER clears by index: the digital inputs', or a turbine's total volume.</summary>
        protected int counters;

        /// <summary>A node kind of a subclass, which sets its own values.</summary>
        protected TagNode()
        {
        }

        public TagNode(byte modbusId, frmMain.DevType type)
        {
            ModbusId = modbusId;
            Type = type;
            RadioAddress = (ushort)(0x2000 + modbusId);
            if (type == frmMain.DevType.MINI_ANALOG)
            {
                // The alarms come first: the window reads the check-in value as the sample
                // interval when they are on.
                set(sfConfig.NCConfigTag.SENSOR_ALARM_LOW, BitConverter.GetBytes(0f));
                set(sfConfig.NCConfigTag.SENSOR_ALARM_HIGH, BitConverter.GetBytes(0f));
                set(sfConfig.NCConfigTag.CHECKIN_SENT, BitConverter.GetBytes((ushort)60));
            }
            else if (type == frmMain.DevType.PROSONIX_FLOW)
            {
                set(sfConfig.NCConfigTag.CHECKIN_SENT, BitConverter.GetBytes((ushort)600));
            }
            else
            {
                set(sfConfig.NCConfigTag.CHECKIN_STICK, 0);
            }
            set(sfConfig.NCConfigTag.MODBUS_ID, modbusId);
            set(sfConfig.NCConfigTag.NAME, new byte[10]);
            set(sfConfig.NCConfigTag.RADIO_MODE_SENT, (byte)sfConfig.NCConfigRadioMode.RADIO_SLEEPING);
            if (type == frmMain.DevType.MINI_ANALOG || type == frmMain.DevType.SOURCFF || type == frmMain.DevType.SG_SCOUT)
            {
                // Analog input A: on time 2 s, 4-20 mA scaled 0 to 100.
                set(sfConfig.NCConfigTag.SENSOR_ON_A, BitConverter.GetBytes((ushort)40));
                set(sfConfig.NCConfigTag.SENSOR_POWER_STATUS, 0);
                set(sfConfig.NCConfigTag.SCALE_TYPE_A, 4);
                set(sfConfig.NCConfigTag.SCALE_LOW_A, BitConverter.GetBytes((short)0));
                set(sfConfig.NCConfigTag.SCALE_HIGH_A, BitConverter.GetBytes((short)100));
            }
            switch (type)
            {
                case frmMain.DevType.MINI_ANALOG:
                    set(sfConfig.NCConfigTag.CHEM_INJ_SPEC_GRAV, BitConverter.GetBytes(1f));
                    set(sfConfig.NCConfigTag.PROGRAM_SAMPLECOUNT, BitConverter.GetBytes((ushort)1));
                    set(sfConfig.NCConfigTag.SENSOR_SCALE2_LOW, BitConverter.GetBytes(0f));
                    set(sfConfig.NCConfigTag.SENSOR_SCALE2_HIGH, BitConverter.GetBytes(0f));
                    set(sfConfig.NCConfigTag.SENSOR_SCALE2_OFFSET, BitConverter.GetBytes(0f));
                    break;
                case frmMain.DevType.LEVELSAVER:
                    set(sfConfig.NCConfigTag.STATE_CHANGE_CHECKIN, 0);
                    set(sfConfig.NCConfigTag.CHANNEL1_MODE, 0);
                    set(sfConfig.NCConfigTag.CHANNEL2_MODE, 1);
                    set(sfConfig.NCConfigTag.RELAY1_STATUS, 0);
                    set(sfConfig.NCConfigTag.RELAY2_STATUS, 0);
                    set(sfConfig.NCConfigTag.RSD_COMM_FAILSAFE, 0);
                    set(sfConfig.NCConfigTag.RSD_MESG_FAILSAFE, 0);
                    digitalInputs();
                    break;
                case frmMain.DevType.SOURCFF:
                    // Analog input B: on time 1 s, 1-5 V scaled 0 to 50.
                    set(sfConfig.NCConfigTag.SENSOR_ON_B, BitConverter.GetBytes((ushort)20));
                    set(sfConfig.NCConfigTag.SCALE_TYPE_B, 1);
                    set(sfConfig.NCConfigTag.SCALE_LOW_B, BitConverter.GetBytes((short)0));
                    set(sfConfig.NCConfigTag.SCALE_HIGH_B, BitConverter.GetBytes((short)50));
                    digitalInputs();
                    break;
                case frmMain.DevType.TURBIN_BIPHASE:
                    set(sfConfig.NCConfigTag.K_FACTOR, BitConverter.GetBytes(1f));
                    counters = 1;
                    break;
                case frmMain.DevType.GALAXY:
                case frmMain.DevType.TASK_1:
                    // 9600 baud, 8N1, 200 ms pause, 1000 ms timeout; no program steps yet.
                    set(sfConfig.NCConfigTag.MODBUS_BAUD, 3);
                    set(sfConfig.NCConfigTag.MODBUS_UART, 0);
                    set(sfConfig.NCConfigTag.MODBUS_PAUSE, 4);
                    set(sfConfig.NCConfigTag.MODBUS_TIMEOUT, 20);
                    break;
                case frmMain.DevType.FLOATSCOUT:
                    // Level input C on time 1 s, then the product and interface level cutoffs,
                    // inches.
                    set(sfConfig.NCConfigTag.SENSOR_ON_C, BitConverter.GetBytes((ushort)20));
                    set(sfConfig.NCConfigTag.SCALE_LOW_C, BitConverter.GetBytes(6f));
                    set(sfConfig.NCConfigTag.SCALE_HIGH_C, BitConverter.GetBytes(3f));
                    break;
                case frmMain.DevType.SG_SCOUT:
                    set(sfConfig.NCConfigTag.CHEM_INJ_SPEC_GRAV, BitConverter.GetBytes(1f));
                    break;
            }
        }

        /// <summary>Two digital inputs: state change latches, debounce (ms) and counters.</summary>
        void digitalInputs()
        {
            set(sfConfig.NCConfigTag.CHANNEL1_LATCH_STATE, 0);
            set(sfConfig.NCConfigTag.CHANNEL1_LATCH_DURATION, 0);
            set(sfConfig.NCConfigTag.CHANNEL2_LATCH_STATE, 0);
            set(sfConfig.NCConfigTag.CHANNEL2_LATCH_DURATION, 0);
            set(sfConfig.NCConfigTag.DEBOUNCE1, BitConverter.GetBytes((ushort)50));
            set(sfConfig.NCConfigTag.DEBOUNCE2, BitConverter.GetBytes((ushort)50));
            counters = 2;
        }

        /// <summary>Replaces a tag's value in place, or adds the tag at the end.</summary>
        protected void set(sfConfig.NCConfigTag tag, params byte[] value)
        {
            int i = values.FindIndex(v => v.Key == (byte)tag);
            if (i < 0)
                values.Add(new KeyValuePair<byte, byte[]>((byte)tag, value));
            else
                values[i] = new KeyValuePair<byte, byte[]>((byte)tag, value);
        }

        byte[] get(sfConfig.NCConfigTag tag)
        {
            int i = values.FindIndex(v => v.Key == (byte)tag);
            return i < 0 ? null : values[i].Value;
        }

        public override List<ota_frame> Answer(ota_frame request)
        {
            if (request.command != sfConfig.OTA_config_command)
                return null;
            byte[] p = request.payload;
            switch (request.action)
            {
                case sfConfig.ACTION_GET_ALL:
                    return Split(request, values, 64);
                case (byte)sfConfig.NCConfigCommand.GET_PARAM:
                    {
                        List<KeyValuePair<byte, byte[]>> asked = new List<KeyValuePair<byte, byte[]>>();
                        foreach (byte tag in p)
                            if (get((sfConfig.NCConfigTag)tag) != null)
                                asked.Add(new KeyValuePair<byte, byte[]>(tag, get((sfConfig.NCConfigTag)tag)));
                        return One(Reply(request, asked.Count > 0, Split(request, asked, 255)[0].payload));
                    }
                case sfConfig.ACTION_SET_PARAM:
                    return One(Reply(request, setParameters(p), null));
                case sfConfig.FORCE_CHECKIN:
                    return One(Reply(request, true, null));
                case sfConfig.SENSOR_A_POWER:
                    {
                        if (get(sfConfig.NCConfigTag.SENSOR_POWER_STATUS) == null)
                            return One(Reply(request, false, null));
                        bool on = p.Length > 0 && p[0] != 0;
                        set(sfConfig.NCConfigTag.SENSOR_POWER_STATUS, (byte)(on ? 1 : 0));
                        return One(Reply(request, true, new byte[] { (byte)(on ? 1 : 0) }));
                    }
                case (byte)sfConfig.NCConfigCommand.RELAY1_CTRL:
                case (byte)sfConfig.NCConfigCommand.RELAY2_CTRL:
                    {
                        bool relay1 = request.action == (byte)sfConfig.NCConfigCommand.RELAY1_CTRL;
                        byte[] mode = get(relay1 ? sfConfig.NCConfigTag.CHANNEL1_MODE : sfConfig.NCConfigTag.CHANNEL2_MODE);
                        // An input channel cannot be driven.
                        if (mode == null || mode[0] != 0 || p.Length < 1)
                            return One(Reply(request, false, null));
                        set(relay1 ? sfConfig.NCConfigTag.RELAY1_STATUS : sfConfig.NCConfigTag.RELAY2_STATUS, (byte)(p[0] == (byte)sfConfig.relay.SELECT ? 1 : 0));
                        return One(Reply(request, true, null));
                    }
                case (byte)sfConfig.NCConfigCommand.CLEAR_COUNTER:
                    return One(Reply(request, p.Length == 1 && p[0] < counters, null));
                case (byte)sfConfig.NCConfigCommand.NWK_PROVISION:
                    {
                        if (p.Length < 3)
                            return One(Reply(request, false, null));
                        Network = p[0];
                        Group = BitConverter.ToUInt16(p, 1);
                        return One(Reply(request, true, null));
                    }
                case (byte)sfConfig.preable.ZERO_CMD:
                    {
                        // [channel, mode, float]: set at the value given, read, or erase. The
                        // Float Scout's offset is added to the level it reads (its window shows
                        // level - offset as the uncalibrated reading); an analog offset is taken
                        // off the signal.
                        bool level = Type == frmMain.DevType.FLOATSCOUT;
                        if (p.Length < 6 || p[0] < 1 || p[0] > 2 || (get(sfConfig.NCConfigTag.SCALE_TYPE_A) == null && !level))
                            return One(Reply(request, false, null));
                        float value = BitConverter.ToSingle(p, 2);
                        if (p[1] == (byte)sfConfig.NCConfigMode.CURRENT_4_20_MA || p[1] == (byte)sfConfig.NCConfigMode.VOLTAGE_1_5_V)
                            zeroOffset[p[0] - 1] = level ? value - MeasuredLevel : MeasuredCurrent - value;
                        else if (p[1] == (byte)sfConfig.NCConfigMode.RESET)
                            zeroOffset[p[0] - 1] = 0;
                        return One(Reply(request, true, zeroReply(p, zeroOffset[p[0] - 1])));
                    }
                case (byte)sfConfig.ota_cmds.OTA_CMD_NON_STANDARD:
                    {
                        // [length, calibration flags, 0 0 0 0]: zero the pressure now, erase or read.
                        if (p.Length < 2 || (p[1] & (byte)sfConfig.nc_nonstandard.NONSTANDARD_CAL) == 0 || Type != frmMain.DevType.MINI_ANALOG)
                            return One(Reply(request, false, null));
                        if ((p[1] & (byte)sfConfig.nc_nonstandard.NONSTANDARD_TEMP_ZERO) != 0)
                            zeroOffset[0] = MeasuredPressure;
                        else if ((p[1] & (byte)sfConfig.nc_nonstandard.NONSTANDARD_CAL_RESET) != 0)
                            zeroOffset[0] = 0;
                        return One(Reply(request, true, zeroReply(p, zeroOffset[0])));
                    }
                default:
                    return One(Reply(request, false, null));
            }
        }

        /// <summary>The request's first two bytes, then the zero offset.</summary>
        static byte[] zeroReply(byte[] p, float offset)
        {
            byte[] reply = new byte[6];
            reply[0] = p[0];
            reply[1] = p[1];
            BitConverter.GetBytes(offset).CopyTo(reply, 2);
            return reply;
        }

        /// <summary>
        /// Stores each tag/value pair; false (nothing stored) for an unknown or short pair, or for
        /// a value the node does not take: a name of other than ASCII characters, or no samples
        /// per check-in.
        /// </summary>
        protected bool setParameters(byte[] p)
        {
            List<KeyValuePair<byte, byte[]>> pairs = new List<KeyValuePair<byte, byte[]>>();
            for (int i = 0; i < p.Length;)
            {
                sfConfig.NCConfigTag tag = (sfConfig.NCConfigTag)p[i];
                int length = sfConfig.getLengthfromTag(tag);
                if (length == 0 || i + 1 + length > p.Length)
                    return false;
                byte[] value = new byte[length];
                Array.Copy(p, i + 1, value, 0, length);
                if ((tag == sfConfig.NCConfigTag.NAME && Array.Exists(value, b => b > 0x7E))
                    || (tag == sfConfig.NCConfigTag.PROGRAM_SAMPLECOUNT && BitConverter.ToUInt16(value, 0) == 0))
                    return false;
                pairs.Add(new KeyValuePair<byte, byte[]>(p[i], value));
                i += 1 + length;
            }
            foreach (KeyValuePair<byte, byte[]> pair in pairs)
            {
                set((sfConfig.NCConfigTag)pair.Key, pair.Value);
                if (pair.Key == (byte)sfConfig.NCConfigTag.MODBUS_ID)
                    ModbusId = pair.Value[0];
            }
            return true;
        }
    }
}
