using System;
using System.Collections;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The serial link the utility windows share: the port list, opening the port, the line
    /// reader and sending a command line.
    /// </summary>
    internal static class SerialLink
    {
        #region Port list

        /// <summary>
        /// Fills list with the port names, sorted by order when one is given, the first selected.
        /// </summary>
        internal static void FillPortList(ComboBox list, IComparer order)
        {
            ArrayList devicelist = new ArrayList();
            foreach (string s in frmMain.GetPortNames())
            {
                devicelist.Add(s);
            }
            if (order != null)
                devicelist.Sort(order);

            list.Items.Clear();
            list.Items.AddRange(devicelist.ToArray());
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
        }

        #endregion

        #region Port

        /// <summary>
        /// Opens the port at 9600 baud, 8N1, no handshake. Throws when the port cannot be opened.
        /// </summary>
        internal static void Open(SerialPort port, string portName)
        {
            port.PortName = portName;
            port.BaudRate = 9600;
            port.Parity = Parity.None;
            port.StopBits = StopBits.One;
            port.DataBits = 8;
            port.Handshake = Handshake.None;
            port.DtrEnable = false;
            port.RtsEnable = false;
            // The reader only reads while BytesToRead is above zero, so a short timeout never
            // stalls it.
            port.ReadTimeout = 1;
            port.Open();
        }

        /// <summary>
        /// Reads the port byte by byte while enabled() holds. Each line ending in '\n' has its ANSI
        /// colour codes stripped and is handed to handleLine on the owner's UI thread; Invoke
        /// blocks, so lines are handled in arrival order.
        /// </summary>
        internal static void ReadLines(SerialPort port, Func<bool> enabled, Control owner, Delegate handleLine)
        {
            StringBuilder inputBuffer = new StringBuilder();
            while (enabled())
            {
                try
                {
                    while (port.BytesToRead > 0)
                    {
                        int i = port.ReadByte();
                        if (i != -1)
                        {
                            inputBuffer.Append((char)i);
                            if (i == 10)
                            {
                                string s = inputBuffer.ToString();
                                inputBuffer = new StringBuilder();
                                while (s.Contains("\x1B["))
                                {
                                    int esc = s.IndexOf('\x1B');
                                    int end = esc + 2;
                                    while (end < s.Length && !char.IsLetter(s[end]))
                                        end++;
                                    s = s.Remove(esc, Math.Min(end + 1, s.Length) - esc);
                                }
                                owner.Invoke(handleLine, new object[] { s });
                            }
                        }
                    }
                }
                catch { /*catch and discard.*/ }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Writes s and a carriage return as UTF-8, pumping messages while the output drains.
        /// </summary>
        internal static void WriteLine(SerialPort port, string s)
        {
            if (port != null && port.IsOpen)
            {
                Byte[] newString = new UTF8Encoding().GetBytes(s + '\r');
                port.Write(newString, 0, newString.Length);
                while (port.BytesToWrite > 0)
                    Application.DoEvents();
            }
        }

        #endregion
    }
}
