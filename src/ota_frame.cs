using System;
using System.Text;

namespace SyreMex
{
    /// <summary>
    /// One over-the-air node configuration frame, carried as hexadecimal text: "radio ota pkt
    /// &lt;hex&gt;" through a gateway (which answers "OTA RSP &lt;hex&gt;") or "o&lt;hex&gt;" through a
    /// node checker (which answers with the bare hex).
    ///
    /// Byte layout, both ways:
    ///   [0] seqnum       the request's sequence number, echoed by the reply
    ///   [1] command      request: 0x11 (node configuration); reply: 0xFF accepted, 0xFE refused
    ///   [2] action       what the request asks (sfConfig action bytes); the reply echoes it
    ///   [3] packet_index high nibble = this frame's 1-based number, low nibble = frames in the
    ///                    set (0x23 is frame 2 of 3); a request is 0x11, one frame of one
    ///   [4..] payload    tag/value pairs (sfConfig.NCConfigTag) or the action's own bytes
    /// Two hex digits per byte, no separators; ToString writes upper case.
    /// </summary>
    public class ota_frame
    {
        public byte seqnum;
        public byte command;
        public byte action;
        public byte packet_index;
        public byte[] payload;

        public ota_frame(byte seqnum, byte command, byte action, byte[] payload)
        {
            this.seqnum = seqnum;
            this.command = command;
            this.action = action;
            this.packet_index = 0x11;
            this.payload = payload;
        }

        /// <summary>
        /// Reads a frame from its hex text. Reading stops at the first pair that is not hex, so
        /// a line that is not a frame gives a frame whose seqnum does not match.
        /// </summary>
        public ota_frame(string hex)
        {
            hex = hex.Trim();
            byte[] bytes = new byte[hex.Length / 2];
            int count = 0;
            while (count < bytes.Length && byte.TryParse(hex.Substring(count * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out bytes[count]))
            {
                count++;
            }
            if (count > 0) seqnum = bytes[0];
            if (count > 1) command = bytes[1];
            if (count > 2) action = bytes[2];
            if (count > 3) packet_index = bytes[3];
            payload = new byte[Math.Max(0, count - 4)];
            Array.Copy(bytes, Math.Min(4, count), payload, 0, payload.Length);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(seqnum.ToString("X2"));
            sb.Append(command.ToString("X2"));
            sb.Append(action.ToString("X2"));
            sb.Append(packet_index.ToString("X2"));
            foreach (byte b in payload)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
