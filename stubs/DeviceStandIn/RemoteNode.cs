using System;
using System.Collections.Generic;
using System.Text;
using SyreMex;

namespace DeviceStandIn
{
    /// <summary>
    /// A node behind the gateway that has its own remote configuration window: Pressure Scout
    /// (the node checker's MINI_ANALOG tag node), Mini-A, Link Scout or Flow Totalizer. It answers
    /// as a TagNode (NodeChecker.cs), and also: the Pressure Scout's frames, which carry the request
    /// (SET_PARAM, ZERO) in the command byte and TAG_MODE as the action, answered as that action (a
    /// scale whose low is above its high refused);
    /// get-all sent as GET_ALL_PARAMS (the Mini-A), which refuses a scale whose high is not above
    /// its low and a zero value outside 0-25; and on a Link Scout SCAN_HART_ID (a bitmap of
    /// the HART polling addresses) and SET_HART_ID (from, to).
    /// </summary>
    class RemoteNode : TagNode
    {
        readonly List<byte> hartAddresses = new List<byte>();

        /// <summary>
        /// A Pressure Scout, as the node checker's, with its radio in local mode (4) and a zero
        /// deadband of 300.
        /// </summary>
        public RemoteNode(byte modbusId)
            : base(modbusId, frmMain.DevType.MINI_ANALOG)
        {
            set(sfConfig.NCConfigTag.RADIO_MODE_SENT, 4);
            set(sfConfig.NCConfigTag.NEGATIVE_DEADBAND, BitConverter.GetBytes((ushort)300));
        }

        public RemoteNode(byte modbusId, frmMain.DevType type, string name)
        {
            ModbusId = modbusId;
            Type = type;
            RadioAddress = (ushort)(0x3000 + modbusId);
            byte[] field = new byte[sfConfig.cNCCONFIG_TAG_NAME_LEN];
            Encoding.Default.GetBytes(name).CopyTo(field, 0);
            switch (type)
            {
                case frmMain.DevType.WIO_MODULE_MINI_A:
                    set(sfConfig.NCConfigTag.CHECKIN_SENT, BitConverter.GetBytes((ushort)600));
                    set(sfConfig.NCConfigTag.MODBUS_ID, modbusId);
                    set(sfConfig.NCConfigTag.NAME, field);
                    set(sfConfig.NCConfigTag.STATE_CHANGE_CHECKIN, 0);
                    set(sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_LOW, BitConverter.GetBytes(0f));
                    set(sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_HIGH, BitConverter.GetBytes(100f));
                    set(sfConfig.NCConfigTag.MIOM_ADJUST1_FLOAT, BitConverter.GetBytes(0f));
                    set(sfConfig.NCConfigTag.MIOM_COMM_TIMEOUT, 0);
                    set(sfConfig.NCConfigTag.MIOM_MESG_TIMEOUT, 0);
                    set(sfConfig.NCConfigTag.MIOM_FAILSAFE_ENABLE, 0);
                    set(sfConfig.NCConfigTag.DEBOUNCE1, BitConverter.GetBytes((ushort)50));
                    set(sfConfig.NCConfigTag.DEBOUNCE2, BitConverter.GetBytes((ushort)50));
                    set(sfConfig.NCConfigTag.RELAY1_STATUS, 0);
                    set(sfConfig.NCConfigTag.RELAY2_STATUS, 0);
                    // Both channels drive relays and the analog input reads 1-5 V. The window
                    // reads none of these, and its reading stops at such a tag: they come last.
                    set(sfConfig.NCConfigTag.CHANNEL1_MODE, 0);
                    set(sfConfig.NCConfigTag.CHANNEL2_MODE, 0);
                    set(sfConfig.NCConfigTag.SCALE_TYPE_A, (byte)sfConfig.NCConfigMode.VOLTAGE_1_5_V);
                    counters = 2;
                    break;
                case frmMain.DevType.LINK_SCOUT:
                    set(sfConfig.NCConfigTag.CHECKIN_SENT, BitConverter.GetBytes((ushort)120));
                    set(sfConfig.NCConfigTag.MODBUS_ID, modbusId);
                    set(sfConfig.NCConfigTag.NAME, field);
                    hartAddresses.Add(0);
                    hartAddresses.Add(2);
                    break;
                case frmMain.DevType.FLOW_TOTALIZER_V2:
                    set(sfConfig.NCConfigTag.CHECKIN_SENT, BitConverter.GetBytes((ushort)600));
                    set(sfConfig.NCConfigTag.MODBUS_ID, modbusId);
                    set(sfConfig.NCConfigTag.NAME, field);
                    // Instant flow, today's volume and the radio screen are skipped.
                    set(sfConfig.NCConfigTag.FTV2_DISPLAY_CONFIG, BitConverter.GetBytes((ushort)0x0205));
                    break;
            }
        }

        public override List<ota_frame> Answer(ota_frame request)
        {
            byte[] p = request.payload;
            if (request.command != sfConfig.OTA_config_command && request.action == (byte)sfConfig.NCConfigSubcommand.TAG_MODE)
                return Answer(new ota_frame(request.seqnum, sfConfig.OTA_config_command, request.command, p));
            if (request.command == sfConfig.OTA_config_command)
            {
                switch (request.action)
                {
                    case (byte)sfConfig.NCConfigCommand.GET_ALL_PARAMS:
                        return Split(request, values, 24);
                    case sfConfig.ACTION_SET_PARAM:
                        // The Mini-A refuses a scale whose high is not above its low (both 0 turn it off);
                        // a Pressure Scout's scale (low, high, offset) runs from its low up to its high.
                        if (Type == frmMain.DevType.WIO_MODULE_MINI_A && p.Length == 10 && p[0] == (byte)sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_LOW
                            && BitConverter.ToSingle(p, 6) <= BitConverter.ToSingle(p, 1) && (BitConverter.ToSingle(p, 1) != 0 || BitConverter.ToSingle(p, 6) != 0))
                            return One(Reply(request, false, null));
                        if (p.Length >= 10 && p[0] == (byte)sfConfig.NCConfigTag.SENSOR_SCALE2_LOW && BitConverter.ToSingle(p, 1) > BitConverter.ToSingle(p, 6))
                            return One(Reply(request, false, null));
                        break;
                    case (byte)sfConfig.preable.ZERO_CMD:
                        // and a zero value outside 0 to 25, as on its console (Wiom.cs)
                        if (Type == frmMain.DevType.WIO_MODULE_MINI_A && p.Length >= 6 && (BitConverter.ToSingle(p, 2) < 0 || BitConverter.ToSingle(p, 2) > 25))
                            return One(Reply(request, false, null));
                        break;
                    case sfConfig.SCAN_HART_ID:
                        {
                            if (Type != frmMain.DevType.LINK_SCOUT)
                                return One(Reply(request, false, null));
                            ushort found = 0;
                            foreach (byte a in hartAddresses)
                                found |= (ushort)(1 << a);
                            return One(Reply(request, true, BitConverter.GetBytes(found)));
                        }
                    case sfConfig.SET_HART_ID:
                        {
                            if (p.Length < 2 || !hartAddresses.Contains(p[0]) || p[1] > 15 || hartAddresses.Contains(p[1]))
                                return One(Reply(request, false, null));
                            hartAddresses[hartAddresses.IndexOf(p[0])] = p[1];
                            return One(Reply(request, true, null));
                        }
                }
            }
            return base.Answer(request);
        }
    }
}
