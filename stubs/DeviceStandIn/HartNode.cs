using System;
using System.Collections.Generic;
using SyreMex;

namespace DeviceStandIn
{
    /// <summary>
    /// An emulated HART/analog node (Kingfisher HART, Sentinel 4-20, Sentinel HART) behind the
    /// gateway: its configuration parameters by tag (sfConfig.NCConfigTag, answered in tag order)
    /// and the HART devices on its sensor loop. A node whose switches set the Modbus ID and
    /// check-in interval refuses (0xFE) requests that set them. Every node refuses a name that is
    /// not printable ASCII, and an alarm interval of its own (5 or 15 s) unless its sensor is
    /// always on.
    /// </summary>
    class HartNode : Node
    {
        static readonly ushort[] CheckinSeconds = { 60, 120, 270, 600, 1800, 3600, 5, 15 };

        readonly SortedDictionary<byte, byte[]> values = new SortedDictionary<byte, byte[]>();
        readonly List<HartDevice> devices = new List<HartDevice>();
        readonly bool switches;
        readonly bool sentinel;
        /// <summary>Zero offset of channel B and the signal it reads (4-20 mA or 1-5 V).</summary>
        float zeroOffset;
        const float MeasuredCurrent = 4.25f, MeasuredVoltage = 1.25f;

        public HartNode(byte modbusId, frmMain.DevType type, bool switches)
        {
            ModbusId = modbusId;
            Type = type;
            RadioAddress = (ushort)(0x1000 + modbusId);
            this.switches = switches;
            sentinel = frmMain.isSentinel(type);
            if (sentinel)
                set(sfConfig.NCConfigTag.CHECKIN_SENT, BitConverter.GetBytes((ushort)600));
            else
                set(sfConfig.NCConfigTag.CHECKIN_STICK, 3);
            set(sfConfig.NCConfigTag.MODBUS_ID, modbusId);
            set(sfConfig.NCConfigTag.RADIO_MODE_SENT, (byte)sfConfig.NCConfigRadioMode.RADIO_SLEEPING);
            set(sfConfig.NCConfigTag.SENSOR_ON_A, BitConverter.GetBytes((ushort)40));
            set(sfConfig.NCConfigTag.SENSOR_POWER_STATUS, 0);
            set(sfConfig.NCConfigTag.NAME, new byte[10]);
            // Adaptive reporting, which the windows of these two kinds offer
            if (type == frmMain.DevType.KINGFISHER_HART || type == frmMain.DevType.HART)
            {
                set(sfConfig.NCConfigTag.MONITOR_DURATION, 0);
                set(sfConfig.NCConfigTag.MONITOR_ADDRESS, BitConverter.GetBytes((ushort)0));
                set(sfConfig.NCConfigTag.MONITOR_THRESHOLD, BitConverter.GetBytes(0f));
            }
            if (type == frmMain.DevType.KINGFISHER_HART)
            {
                set(sfConfig.NCConfigTag.SENSOR_PWR_MODE, 1);
                set(sfConfig.NCConfigTag.SENSOR_ALARM_HIGH, BitConverter.GetBytes(0f));
                set(sfConfig.NCConfigTag.SENSOR_ALARM_LOW, BitConverter.GetBytes(0f));
                set(sfConfig.NCConfigTag.ALARM_INTERVAL, BitConverter.GetBytes((ushort)0));
                set(sfConfig.NCConfigTag.ALARM_SOURCE, BitConverter.GetBytes((ushort)0));
                set(sfConfig.NCConfigTag.RADIO_STATS, new byte[] { 0, 24 });
            }
            else
            {
                set(sfConfig.NCConfigTag.SENSOR_ON_B, BitConverter.GetBytes((ushort)0));
                set(sfConfig.NCConfigTag.STATE_CHANGE_CHECKIN, 0);
                set(sfConfig.NCConfigTag.SCALE_TYPE_B, 0);
                set(sfConfig.NCConfigTag.SCALE_LOW_B, BitConverter.GetBytes((short)0));
                set(sfConfig.NCConfigTag.SCALE_HIGH_B, BitConverter.GetBytes((short)0));
                set(sfConfig.NCConfigTag.CHANNEL1_LATCH_DURATION, 0);
                set(sfConfig.NCConfigTag.CHANNEL1_LATCH_STATE, 0);
                set(sfConfig.NCConfigTag.CHANNEL2_LATCH_DURATION, 0);
                set(sfConfig.NCConfigTag.CHANNEL2_LATCH_STATE, 0);
                set(sfConfig.NCConfigTag.DEBOUNCE1, BitConverter.GetBytes((ushort)50));
                set(sfConfig.NCConfigTag.DEBOUNCE2, BitConverter.GetBytes((ushort)50));
            }
            if (type != frmMain.DevType.SENTINEL_420)
                devices.Add(new HartDevice(0, (uint)(0x000100 + modbusId)));
        }

        void set(sfConfig.NCConfigTag tag, params byte[] value)
        {
            values[(byte)tag] = value;
        }

        bool powered
        {
            get { return values[(byte)sfConfig.NCConfigTag.SENSOR_POWER_STATUS][0] != 0; }
        }

        public override List<ota_frame> Answer(ota_frame request)
        {
            if (request.command != sfConfig.OTA_config_command)
                return null;
            byte[] p = request.payload;
            switch (request.action)
            {
                case sfConfig.ACTION_GET_ALL:
                    return Split(request, values, 24);
                case (byte)sfConfig.NCConfigCommand.GET_PARAM:
                    {
                        List<KeyValuePair<byte, byte[]>> asked = new List<KeyValuePair<byte, byte[]>>();
                        foreach (byte tag in p)
                            if (values.ContainsKey(tag))
                                asked.Add(new KeyValuePair<byte, byte[]>(tag, values[tag]));
                        return One(Reply(request, true, Split(request, asked, 255)[0].payload));
                    }
                case sfConfig.ACTION_SET_PARAM:
                    return One(Reply(request, setParameters(p), null));
                case sfConfig.FORCE_CHECKIN:
                    return One(Reply(request, true, null));
                case sfConfig.SENSOR_A_POWER:
                case sfConfig.SENSOR_B_POWER:
                    {
                        bool on = p.Length > 0 && p[0] != 0;
                        set(sfConfig.NCConfigTag.SENSOR_POWER_STATUS, (byte)(on ? (request.action == sfConfig.SENSOR_B_POWER ? 2 : 1) : 0));
                        return One(Reply(request, true, new byte[] { (byte)(on ? 1 : 0) }));
                    }
                case sfConfig.SCAN_HART_ID:
                    {
                        if (devices.Count == 0)
                            return One(Reply(request, false, null));
                        // The extended scan (a bitmap of polling addresses) came with mainboard
                        // 0.73, except on the Kingfisher HART.
                        if (MainVersionNumber >= 0.73m && Type != frmMain.DevType.KINGFISHER_HART)
                        {
                            ushort found = 0;
                            foreach (HartDevice d in devices)
                                found |= (ushort)(1 << d.PollAddress);
                            return One(Reply(request, true, BitConverter.GetBytes(found)));
                        }
                        return One(Reply(request, true, new byte[] { devices[0].PollAddress }));
                    }
                case sfConfig.SET_HART_ID:
                    {
                        HartDevice from = p.Length > 1 ? devices.Find(d => d.PollAddress == p[0]) : null;
                        if (from == null || p[1] > 15 || devices.Exists(d => d.PollAddress == p[1]))
                            return One(Reply(request, false, null));
                        from.PollAddress = p[1];
                        return One(Reply(request, true, null));
                    }
                case sfConfig.BATCH_CONFIG:
                    {
                        // [channel, signal, float]: 4/1 zero at the value given, 0x84/0x81 read,
                        // 0 erase. The reply carries the offset at payload[2].
                        if (p.Length < 6)
                            return One(Reply(request, false, null));
                        if (p[1] == 4 || p[1] == 1)
                            zeroOffset = (p[1] == 4 ? MeasuredCurrent : MeasuredVoltage) - BitConverter.ToSingle(p, 2);
                        else if (p[1] == 0)
                            zeroOffset = 0;
                        byte[] reply = new byte[6];
                        reply[0] = p[0];
                        reply[1] = p[1];
                        BitConverter.GetBytes(zeroOffset).CopyTo(reply, 2);
                        return One(Reply(request, true, reply));
                    }
                case (byte)sfConfig.NCConfigCommand.NWK_PROVISION:
                    {
                        if (p.Length < 3)
                            return One(Reply(request, false, null));
                        Network = p[0];
                        Group = BitConverter.ToUInt16(p, 1);
                        return One(Reply(request, true, null));
                    }
                default:
                    return One(Reply(request, false, null));
            }
        }

        /// <summary>
        /// Stores each tag/value pair; false (nothing stored) for an unknown or short pair, for
        /// a setting the node's switches make, or for a name or alarm interval it refuses.
        /// </summary>
        bool setParameters(byte[] p)
        {
            List<KeyValuePair<byte, byte[]>> pairs = new List<KeyValuePair<byte, byte[]>>();
            for (int i = 0; i < p.Length;)
            {
                sfConfig.NCConfigTag tag = (sfConfig.NCConfigTag)p[i];
                int length = sfConfig.getLengthfromTag(tag);
                if (length == 0 || i + 1 + length > p.Length)
                    return false;
                if (switches && (tag == sfConfig.NCConfigTag.MODBUS_ID || tag == sfConfig.NCConfigTag.CHECKIN_SENT || tag == sfConfig.NCConfigTag.CHECKIN_STICK))
                    return false;
                byte[] value = new byte[length];
                Array.Copy(p, i + 1, value, 0, length);
                if (tag == sfConfig.NCConfigTag.NAME && Array.Exists(value, b => b != 0 && (b < 0x20 || b > 0x7E)))
                    return false;
                if (tag == sfConfig.NCConfigTag.ALARM_INTERVAL && BitConverter.ToUInt16(value, 0) != 0 && BitConverter.ToUInt16(values[(byte)sfConfig.NCConfigTag.SENSOR_ON_A], 0) != 0xFFFF)
                    return false;
                pairs.Add(new KeyValuePair<byte, byte[]>(p[i], value));
                i += 1 + length;
            }
            foreach (KeyValuePair<byte, byte[]> pair in pairs)
            {
                switch ((sfConfig.NCConfigTag)pair.Key)
                {
                    case sfConfig.NCConfigTag.MODBUS_ID:
                        ModbusId = pair.Value[0];
                        break;
                    case sfConfig.NCConfigTag.CHECKIN_STICK:
                        if (sentinel && pair.Value[0] < CheckinSeconds.Length)
                        {
                            set(sfConfig.NCConfigTag.CHECKIN_SENT, BitConverter.GetBytes(CheckinSeconds[pair.Value[0]]));
                            continue;
                        }
                        break;
                    case sfConfig.NCConfigTag.CHECKIN_SENT:
                        if (!sentinel)
                        {
                            int index = Array.IndexOf(CheckinSeconds, BitConverter.ToUInt16(pair.Value, 0));
                            if (index >= 0)
                            {
                                set(sfConfig.NCConfigTag.CHECKIN_STICK, (byte)index);
                                continue;
                            }
                            // Other seconds are kept as they are, in place of a preset.
                            values.Remove((byte)sfConfig.NCConfigTag.CHECKIN_STICK);
                        }
                        break;
                    case sfConfig.NCConfigTag.SENSOR_ON_A:
                        if (BitConverter.ToUInt16(pair.Value, 0) == 0xFFFF)
                            set(sfConfig.NCConfigTag.SENSOR_POWER_STATUS, 1);
                        break;
                }
                values[pair.Key] = pair.Value;
            }
            return true;
        }

        /// <summary>
        /// The HART device addressed by the request answers, while the sensor is powered.
        /// </summary>
        public override byte[] AnswerHART(byte[] request)
        {
            if (!powered)
                return null;
            foreach (HartDevice d in devices)
            {
                byte[] reply = d.Answer(request);
                if (reply != null)
                    return reply;
            }
            return null;
        }
    }

    /// <summary>
    /// A HART field device on a node's sensor loop: answers command 0 (identity) at its polling
    /// address or long address, command 3 (loop current and dynamic variables), and any other
    /// command with response code 64 (not implemented). Frames: preamble 0xFF..., delimiter
    /// (0x02/0x82 request, 0x06/0x86 reply), address (1 or 5 bytes), command, byte count,
    /// [reply: 2 status bytes] data, XOR check byte.
    /// </summary>
    class HartDevice
    {
        public byte PollAddress;
        readonly byte manufacturer = 0x26, deviceType = 0x1A;
        readonly uint deviceId;
        readonly float current = 12f;
        readonly float[] variables = { 50f, 21.5f, 0f, 0f };
        readonly byte[] units = { 57, 32, 250, 250 };

        public HartDevice(byte pollAddress, uint deviceId)
        {
            PollAddress = pollAddress;
            this.deviceId = deviceId;
        }

        public byte[] Answer(byte[] request)
        {
            int i = 0;
            while (i < request.Length && request[i] == 0xFF)
                i++;
            if (i + 4 > request.Length)
                return null;
            int start = i;
            bool longFrame = (request[i] & 0x80) != 0;
            int addressLength = longFrame ? 5 : 1;
            if (i + 1 + addressLength + 2 >= request.Length)
                return null;
            byte[] address = new byte[addressLength];
            Array.Copy(request, i + 1, address, 0, addressLength);
            if (longFrame ? (address[0] & 0x3F) != (manufacturer & 0x3F) || address[1] != deviceType || address[2] != (byte)(deviceId >> 16) || address[3] != (byte)(deviceId >> 8) || address[4] != (byte)deviceId
                          : (address[0] & 0x3F) != PollAddress)
                return null;
            byte check = 0;
            for (int j = start; j < request.Length - 1; j++)
                check ^= request[j];
            if (check != request[request.Length - 1])
                return null;
            byte command = request[i + 1 + addressLength];

            List<byte> data = new List<byte>();
            byte responseCode = 0;
            if (command == 0)
            {
                data.AddRange(new byte[] { 254, manufacturer, deviceType, 5, 5, 1, 1, 1, 0, (byte)(deviceId >> 16), (byte)(deviceId >> 8), (byte)deviceId });
            }
            else if (command == 3)
            {
                // The loop current and all four variables are fixed readonly values, so command 3
                // returns the same readings on every call, where a real HART field device reports
                // its live measurements.
                data.AddRange(bigEndian(current));
                for (int v = 0; v < 4; v++)
                {
                    data.Add(units[v]);
                    data.AddRange(bigEndian(variables[v]));
                }
            }
            else
            {
                responseCode = 64;
            }

            List<byte> reply = new List<byte> { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, (byte)(longFrame ? 0x86 : 0x06) };
            reply.AddRange(address);
            reply.Add(command);
            reply.Add((byte)(data.Count + 2));
            reply.Add(responseCode);
            reply.Add(0);
            reply.AddRange(data);
            byte sum = 0;
            for (int j = 5; j < reply.Count; j++)
                sum ^= reply[j];
            reply.Add(sum);
            return reply.ToArray();
        }

        static byte[] bigEndian(float f)
        {
            byte[] b = BitConverter.GetBytes(f);
            Array.Reverse(b);
            return b;
        }
    }
}
