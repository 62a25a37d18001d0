using System;
using System.Collections.Generic;
using System.Text;

namespace SyreMex
{
    /// <summary>
    /// Modbus RTU requests to one slave and the parsing of its replies, as hex strings (two upper
    /// case digits a byte, no separators): slave ID, function, data, then the CRC-16 low byte
    /// first. Holding registers are 16 bits, or 32 bits a register on an Enron device. A bad reply
    /// (wrong ID, function, CRC or length, or a Modbus exception) throws, with the reason as the
    /// message.
    /// </summary>
    public class ModbusRTUClient
    {
        #region Members
        private const byte READ_HOLDING_REGISTERS = 0x03;
        private const byte WRITE_MULTIPLE_REGISTERS = 0x10;

        public byte modbusID;
        #endregion

        #region Constructor
        public ModbusRTUClient(byte modbusId)
        {
            modbusID = modbusId;
        }
        #endregion

        #region Requests
        /// <summary>
        /// Function 0x03: read count holding registers from start.
        /// </summary>
        public string GetReadHoldingRegistersRTURequestString(ushort start, ushort count)
        {
            return ToHex(Frame(READ_HOLDING_REGISTERS, new byte[] { (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count }));
        }

        /// <summary>
        /// Function 0x10: write the values to consecutive holding registers from start, each as 16
        /// bits or, for an Enron device, as 32 bits, most significant byte first.
        /// </summary>
        public string GetWriteMultipleRegistersRTURequestString(ushort start, uint[] values, bool enron)
        {
            int width = enron ? 4 : 2;
            List<byte> data = new List<byte> { (byte)(start >> 8), (byte)start, (byte)(values.Length >> 8), (byte)values.Length, (byte)(values.Length * width) };
            foreach (uint value in values)
            {
                for (int shift = 8 * (width - 1); shift >= 0; shift -= 8)
                {
                    data.Add((byte)(value >> shift));
                }
            }
            return ToHex(Frame(WRITE_MULTIPLE_REGISTERS, data.ToArray()));
        }
        #endregion

        #region Replies
        /// <summary>
        /// The register values of a function 0x03 reply for count registers. Its byte count tells
        /// 16-bit registers (2 a register) from Enron 32-bit ones (4 a register, isEnron).
        /// </summary>
        public uint[] ParseReadHoldingRegistersRTUResponseString(string response, ushort count, out bool isEnron)
        {
            byte[] reply = Check(response, READ_HOLDING_REGISTERS);
            int byteCount = reply[2];
            isEnron = (byteCount == 4 * count);
            if ((reply.Length != byteCount + 5) || (!isEnron && (byteCount != 2 * count)))
            {
                throw new Exception("Reply length does not match " + count + " registers.");
            }
            int width = isEnron ? 4 : 2;
            uint[] values = new uint[count];
            for (int i = 0; i < count; i++)
            {
                for (int b = 0; b < width; b++)
                {
                    values[i] = (values[i] << 8) | reply[3 + i * width + b];
                }
            }
            return values;
        }

        /// <summary>
        /// The start address and register count a function 0x10 reply echoes.
        /// </summary>
        public void ParseWriteMultipleRegistersRTUResponseString(string response, out ushort address, out ushort quantity)
        {
            byte[] reply = Check(response, WRITE_MULTIPLE_REGISTERS);
            if (reply.Length != 8)
            {
                throw new Exception("Reply length is wrong for a write reply.");
            }
            address = (ushort)((reply[2] << 8) | reply[3]);
            quantity = (ushort)((reply[4] << 8) | reply[5]);
        }
        #endregion

        #region Framing
        /// <summary>
        /// CRC-16 of Modbus RTU (polynomial 0xA001 reflected, start 0xFFFF) over the first length
        /// bytes.
        /// </summary>
        public static ushort CRC16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (ushort)(((crc & 1) != 0) ? ((crc >> 1) ^ 0xA001) : (crc >> 1));
                }
            }
            return crc;
        }

        private byte[] Frame(byte function, byte[] data)
        {
            byte[] frame = new byte[data.Length + 4];
            frame[0] = modbusID;
            frame[1] = function;
            Array.Copy(data, 0, frame, 2, data.Length);
            ushort crc = CRC16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }

        /// <summary>
        /// The reply's bytes, once its CRC, slave ID and function are right.
        /// </summary>
        private byte[] Check(string response, byte function)
        {
            byte[] reply = FromHex(response);
            if (reply.Length < 5)
            {
                throw new Exception("Reply is too short.");
            }
            if (CRC16(reply, reply.Length - 2) != (reply[reply.Length - 2] | (reply[reply.Length - 1] << 8)))
            {
                throw new Exception("Reply CRC is wrong.");
            }
            if (reply[0] != modbusID)
            {
                throw new Exception("Reply is from Modbus ID " + reply[0] + ", not " + modbusID + ".");
            }
            if (reply[1] == (function | 0x80))
            {
                throw new Exception("Modbus exception code " + reply[2] + ".");
            }
            if (reply[1] != function)
            {
                throw new Exception("Reply function 0x" + reply[1].ToString("X2") + " does not match request 0x" + function.ToString("X2") + ".");
            }
            return reply;
        }

        private static string ToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        private static byte[] FromHex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }
        #endregion
    }
}
