using System;
using System.Linq;

namespace SyreMex
{
    public static class WindowsComDB
    {
        /// <summary>
        /// Reads the COM DB to find the next available COM port value
        /// </summary>
        /// <returns>Returns a string containing COM# </returns>
        public static string GetNewPortName()
        {

            byte[] comDB = null;

            // A missing ComDB value yields the one-byte zero default, offering COM1 to COM8; a
            // missing key yields null. Other failures, including a value that is not a byte array,
            // are swallowed and end in the COM1 fallback.
            try
            {
                // get the bitmask of used COM ports from the Registry
                comDB = (byte[])Microsoft.Win32.Registry.GetValue(
                    "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\COM Name Arbiter", "ComDB", new byte[1]); // returns null if it failed to read the registry
            }
            catch (System.Security.SecurityException)
            {
                System.Windows.Forms.MessageBox.Show("You do not have permission to create new COM devices. Please contact your system administrator.", "Access Denied", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null; // null indicates we cannot create a Port for you
            }
            catch
            {
            }

            if (comDB != null) // if we indeed got a byte array of bitmask info from the Registry, find the next free COM#
                for (int idx = 0; idx < comDB.Length; idx++)
                    for (int bIdx = 0; bIdx < 8; bIdx++) // for each bit in each byte
                        if ((comDB[idx] & (1 << bIdx)) == 0) // if the next bit is 0,
                        {
                            // Bit bIdx of byte idx is port idx*8+bIdx+1. If byte 0 is 0x07, bit 3
                            // is the first clear bit, giving COM4.
                            String portName = "COM" + ((1 + bIdx) + (idx * 8)).ToString();
                            // Ports Windows already lists are skipped even when their bit is
                            // clear.
                            if (!Array.Exists<String>(System.IO.Ports.SerialPort.GetPortNames(), p => p == portName))
                                return portName;
                        }

            // here if we ran out of COM ports
            return "COM1";
        }
    }
}
