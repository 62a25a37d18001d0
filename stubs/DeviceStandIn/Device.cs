using System;
using System.IO;
using System.Text;

namespace DeviceStandIn
{
    /// <summary>
    /// One device kind played on standard input/output (which socat joins to a pseudo-terminal).
    /// Bytes from the window are split into lines at '\r' and/or '\n' (the windows' SendString ends a
    /// command with "\r"); each non-empty line goes to <see cref="Answer"/>, and what it returns is
    /// written back, every line ending in "\r\n". A kind with a firmware store (fw) has it answer
    /// first, and the bytes of a file being uploaded go to it.
    /// </summary>
    public abstract class Device
    {
        #region Members

        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        readonly Stream output = Console.OpenStandardOutput();
        readonly object writeLock = new object();

        /// <summary>The firmware store of a kind whose window offers an upgrade (Firmware.cs); null for the others.</summary>
        internal Firmware fw;

        #endregion

        #region Methods

        /// <summary>
        /// Answers one command line. Returns the reply lines (several separated by '\n'),
        /// or null for no reply.
        /// </summary>
        public abstract string Answer(string line);

        /// <summary>
        /// Writes reply lines, each ending in "\r\n". May be called from any thread (e.g. a timer that
        /// sends unsolicited readings).
        /// </summary>
        public void Reply(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string l in text.Replace("\r\n", "\n").Split('\n'))
                sb.Append(l).Append("\r\n");
            Write(Latin1.GetBytes(sb.ToString()));
        }

        /// <summary>Writes bytes as they are and flushes.</summary>
        public void Write(byte[] data)
        {
            lock (writeLock)
            {
                output.Write(data, 0, data.Length);
                output.Flush();
            }
        }

        /// <summary>
        /// Handles bytes as they arrive from the window. This splits lines; a kind that speaks a binary
        /// protocol overrides it.
        /// </summary>
        protected virtual void Receive(byte[] data, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (fw != null && fw.Receiving)
                {
                    string ack = fw.Take(data[i]);
                    if (ack != null)
                        Reply(ack);
                    continue;
                }
                char c = (char)data[i];
                if (c == '\r' || c == '\n')
                {
                    string line = pending.ToString();
                    pending.Clear();
                    if (line.Length == 0)
                        continue;
                    string reply = (fw == null ? null : fw.Answer(line)) ?? Answer(line);
                    if (reply != null)
                        Reply(reply);
                }
                else
                    pending.Append(c);
            }
        }
        readonly StringBuilder pending = new StringBuilder();

        /// <summary>Reads standard input until it closes.</summary>
        public void Run()
        {
            Stream input = Console.OpenStandardInput();
            byte[] buffer = new byte[4096];
            int n;
            while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                Receive(buffer, n);
        }

        #endregion
    }
}
