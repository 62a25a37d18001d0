using System.Collections.Generic;
using SyreMex;

namespace DeviceStandIn
{
    /// <summary>
    /// Stands in for the Modbus holding registers of the nodes behind the gateway (kind "gateway"):
    ///   radio ota pdu HEX  -> OTA RSP PDU HEX
    /// The request HEX is a Modbus RTU frame (slave ID, function, data, CRC-16 low byte first) to the
    /// node with that Modbus ID; the answer carries the node's RTU reply. Function 0x03 reads and
    /// 0x10 writes; registers 5001-5999 and 7001-7999 are Enron 32-bit registers (7001-7999 floats),
    /// the others 16-bit. A register never written reads as its own address (in 7001-7999 as that
    /// number in float). A frame with a bad CRC or for no known node gets no answer; another function,
    /// or a byte count that does not fit the registers, gets a Modbus exception reply.
    /// </summary>
    class ModbusRegisters
    {
        /// <summary>Written values by Modbus ID and register address.</summary>
        readonly Dictionary<int, uint> written = new Dictionary<int, uint>();

        public string Answer(string hex, List<Node> nodes)
        {
            byte[] rq = Gateway.Hex(hex);
            if (rq.Length < 8 || ModbusRTUClient.CRC16(rq, rq.Length - 2) != (rq[rq.Length - 2] | (rq[rq.Length - 1] << 8)) || !nodes.Exists(n => n.ModbusId == rq[0]))
                return null;
            int start = (rq[2] << 8) | rq[3];
            int count = (rq[4] << 8) | rq[5];
            int width = Enron(start) ? 4 : 2;
            List<byte> reply = new List<byte> { rq[0], rq[1] };
            if (rq[1] == 0x03)
            {
                reply.Add((byte)(count * width));
                for (int i = 0; i < count; i++)
                {
                    uint v = Read(rq[0], start + i);
                    for (int shift = 8 * (width - 1); shift >= 0; shift -= 8)
                        reply.Add((byte)(v >> shift));
                }
            }
            else if (rq[1] == 0x10 && rq.Length == 9 + count * width && rq[6] == count * width)
            {
                for (int i = 0; i < count; i++)
                {
                    uint v = 0;
                    for (int b = 0; b < width; b++)
                        v = (v << 8) | rq[7 + i * width + b];
                    written[(rq[0] << 16) | (start + i)] = v;
                }
                reply.AddRange(new[] { rq[2], rq[3], rq[4], rq[5] });
            }
            else
            {
                // Exception: illegal function (1) or illegal data value (3).
                reply[1] |= 0x80;
                reply.Add((byte)(rq[1] == 0x10 ? 3 : 1));
            }
            ushort crc = ModbusRTUClient.CRC16(reply.ToArray(), reply.Count);
            reply.Add((byte)crc);
            reply.Add((byte)(crc >> 8));
            return "OTA RSP PDU " + Gateway.Hex(reply.ToArray());
        }

        static bool Enron(int address)
        {
            return (address >= 5001 && address <= 5999) || (address >= 7001 && address <= 7999);
        }

        uint Read(byte id, int address)
        {
            uint v;
            if (written.TryGetValue((id << 16) | address, out v))
                return v;
            if (address >= 7001 && address <= 7999)
                return System.BitConverter.ToUInt32(System.BitConverter.GetBytes((float)address), 0);
            return (uint)address;
        }
    }
}
