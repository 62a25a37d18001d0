using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using SyreMex;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for the Modbus gateway's serial console and the remote nodes it reaches over the
    /// air (kind "gateway"; "gateway-locked" refuses "radio ota unlock"). Its own commands:
    ///   radio ota unlock            -> OTA UNLOCK OK | OTA UNLOCK LOCKED
    ///   radio ota suppress N        -> OTA SUPPRESS N
    ///   radio ota node ID           -> OTA NODE ID TYPE t MAIN m RADIO r ADDR a NETWORK n GROUP g
    ///                                  (or OTA NODE ID NOT FOUND); that node becomes the target
    ///   radio ota pkt HEX           -> the target node's reply frames, each "OTA RSP HEX"
    ///   radio ota frame HEX         -> the reply of the target's HART device, "OTA RSP FRAME HEX"
    ///   radio ota pdu HEX           -> a Modbus RTU request to a node's holding registers, "OTA RSP PDU HEX" (ModbusRegisters.cs)
    /// Each emulated node keeps its own parameters; they are listed by Modbus ID in the constructor:
    /// 1-3 HART/analog nodes (HartNode.cs), 20 a Pressure Scout, 21 a Mini-A, 22 a Link Scout and
    /// 23 a Flow Totalizer (RemoteNode.cs).
    /// </summary>
    class Gateway : Device
    {
        readonly bool unlockable;
        readonly List<Node> nodes = new List<Node>();
        Node target;
        readonly ModbusRegisters registers = new ModbusRegisters();

        public Gateway(bool unlockable)
        {
            this.unlockable = unlockable;
            nodes.Add(new HartNode(1, frmMain.DevType.KINGFISHER_HART, false));
            nodes.Add(new HartNode(2, frmMain.DevType.SENTINEL_420, false));
            // Modbus ID and check-in interval set by the DIP and rotary switches: it refuses both.
            nodes.Add(new HartNode(3, frmMain.DevType.SENTINEL_HART, true));
            // Nodes with their own remote configuration windows (RemoteNode.cs).
            nodes.Add(new RemoteNode(20));
            nodes.Add(new RemoteNode(21, frmMain.DevType.WIO_MODULE_MINI_A, "PUMP2"));
            nodes.Add(new RemoteNode(22, frmMain.DevType.LINK_SCOUT, "TANKS"));
            nodes.Add(new RemoteNode(23, frmMain.DevType.FLOW_TOTALIZER_V2, "METER1"));
        }

        public override string Answer(string line)
        {
            string[] t = line.Trim().Split(' ');
            if (t.Length < 3 || t[0] != "radio" || t[1] != "ota")
                return null;
            switch (t[2])
            {
                case "unlock":
                    return "OTA UNLOCK " + (unlockable ? "OK" : "LOCKED");
                case "suppress":
                    return "OTA SUPPRESS " + (t.Length > 3 ? t[3] : "");
                case "node":
                    {
                        byte id;
                        target = (t.Length > 3 && byte.TryParse(t[3], out id)) ? nodes.Find(n => n.ModbusId == id) : null;
                        if (target == null)
                            return "OTA NODE " + (t.Length > 3 ? t[3] : "") + " NOT FOUND";
                        return "OTA NODE " + target.ModbusId + " " + target.Info();
                    }
                case "pkt":
                    {
                        if (target == null || t.Length < 4)
                            return null;
                        List<ota_frame> replies = target.Answer(new ota_frame(t[3]));
                        if (replies == null || replies.Count == 0)
                            return null;
                        return string.Join("\n", replies.ConvertAll(f => "OTA RSP " + f.ToString()).ToArray());
                    }
                case "frame":
                    {
                        if (target == null || t.Length < 4)
                            return null;
                        byte[] reply = target.AnswerHART(Hex(t[3]));
                        return reply == null ? null : "OTA RSP FRAME " + Hex(reply);
                    }
                case "pdu":
                    return t.Length < 4 ? null : registers.Answer(t[3], nodes);
                default:
                    return null;
            }
        }

        public static byte[] Hex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
            return bytes;
        }

        public static string Hex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }

    /// <summary>
    /// A remote node behind the gateway: its radio identity and the answers to OTA configuration
    /// frames (command 0x11) and HART frames. One subclass per node kind.
    /// </summary>
    abstract class Node
    {
        public byte ModbusId;
        public frmMain.DevType Type;
        public string MainVersion = "0.74";
        public string RadioVersion = "1.23";
        public ushort RadioAddress;
        public byte Network = 3;
        public ushort Group = 1;

        /// <summary>The node's part of the gateway's answer to "radio ota node".</summary>
        public string Info()
        {
            return "TYPE " + (int)Type + " MAIN " + MainVersion + " RADIO " + RadioVersion + " ADDR 0x" + RadioAddress.ToString("X4") + " NETWORK " + Network + " GROUP " + Group;
        }

        public decimal MainVersionNumber
        {
            get { return decimal.Parse(MainVersion, CultureInfo.InvariantCulture); }
        }

        /// <summary>Reply frames to a request frame; none when the node does not answer.</summary>
        public abstract List<ota_frame> Answer(ota_frame request);

        /// <summary>Reply to a HART request frame; null for none.</summary>
        public virtual byte[] AnswerHART(byte[] request)
        {
            return null;
        }

        /// <summary>A reply frame: 0xFF accepted or 0xFE refused, echoing seqnum and action.</summary>
        protected static ota_frame Reply(ota_frame request, bool accepted, byte[] payload)
        {
            return new ota_frame(request.seqnum, (byte)(accepted ? sfConfig.NCConfigResponses.SUCCESSFUL : sfConfig.NCConfigResponses.NAK), request.action, payload ?? new byte[0]);
        }

        protected static List<ota_frame> One(ota_frame frame)
        {
            return new List<ota_frame> { frame };
        }

        /// <summary>
        /// Tag/value pairs split over as many frames as needed (at most maxPayload bytes each),
        /// numbered in packet_index: high nibble the frame's 1-based number, low nibble the count.
        /// </summary>
        protected static List<ota_frame> Split(ota_frame request, IEnumerable<KeyValuePair<byte, byte[]>> values, int maxPayload)
        {
            List<List<byte>> parts = new List<List<byte>> { new List<byte>() };
            foreach (KeyValuePair<byte, byte[]> v in values)
            {
                if (parts[parts.Count - 1].Count + 1 + v.Value.Length > maxPayload)
                    parts.Add(new List<byte>());
                parts[parts.Count - 1].Add(v.Key);
                parts[parts.Count - 1].AddRange(v.Value);
            }
            List<ota_frame> frames = new List<ota_frame>();
            for (int i = 0; i < parts.Count; i++)
            {
                ota_frame f = Reply(request, true, parts[i].ToArray());
                f.packet_index = (byte)(((i + 1) << 4) | parts.Count);
                frames.Add(f);
            }
            return frames;
        }
    }
}
