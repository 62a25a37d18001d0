using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// HART sensor advanced configuration: reads the HART device behind a remote node with HART
    /// commands sent through the gateway (SendHARTFrame) as HART frames. The configuration
    /// window hands each HART reply frame to ParseHARTResponse. Command 0 gives the device's
    /// identity and its long address; command 3 its loop current and dynamic variables.
    /// Closing only hides it.
    /// </summary>
    public partial class frmGW_HART_provisioning : Form, IToolkitForm
    {
        /// <summary>
        /// Sends a HART frame (hex) to the node's HART device through the gateway or node checker.
        /// </summary>
        private Action<string> sendHARTFrame;
        /// <summary>
        /// Command whose reply is awaited, or -1.
        /// </summary>
        private int pendingCommand = -1;
        /// <summary>
        /// Long (5 byte) address of the device, known after command 0.
        /// </summary>
        private byte[] longAddress;

        #region IToolkitForm Overlay
        Icon IToolkitForm.Icon
        {
            get { return base.Icon; }
            set { base.Icon = value; }
        }
        string IToolkitForm.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion

        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }
        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        public frmGW_HART_provisioning(frmGW parent, bool sensorOn)
            : this(parent.SendHARTFrame)
        {
        }

        public frmGW_HART_provisioning(Action<string> sendHARTFrame)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendHARTFrame = sendHARTFrame;
        }

        public void lockInput()
        {
            btnRefresh.Enabled = false;
        }

        public void unlockInput()
        {
            btnRefresh.Enabled = true;
        }

        /// <summary>
        /// Reads the device's identity (command 0, polling address 0) and/or its dynamic
        /// variables (command 3, which needs the long address from command 0).
        /// </summary>
        public void refreshAllValues(bool identity, bool variables)
        {
            lblStatus.Text = "Reading HART device...";
            if (identity && !sendHARTCommand(0))
            {
                lblStatus.Text = "No reply from the HART device to command 0";
                return;
            }
            if (variables && (longAddress == null || !sendHARTCommand(3)))
            {
                lblStatus.Text = "No reply from the HART device to command 3";
                return;
            }
            lblStatus.Text = "Success";
        }

        /// <summary>
        /// Sends a HART request without data: preamble, delimiter (short or long frame), address,
        /// command, byte count 0 and the XOR check byte. Waits for its reply.
        /// </summary>
        private bool sendHARTCommand(byte command)
        {
            bool longFrame = (command != 0);
            byte[] address = longFrame ? longAddress : new byte[] { 0x80 };
            byte[] frame = new byte[5 + 1 + address.Length + 3];
            int i;
            for (i = 0; i < 5; i++)
            {
                frame[i] = 0xFF;
            }
            frame[i++] = (byte)(longFrame ? 0x82 : 0x02);
            Buffer.BlockCopy(address, 0, frame, i, address.Length);
            i += address.Length;
            frame[i++] = command;
            frame[i++] = 0;
            byte check = 0;
            for (int j = 5; j < i; j++)
            {
                check ^= frame[j];
            }
            frame[i] = check;

            StringBuilder hex = new StringBuilder();
            foreach (byte b in frame)
            {
                hex.AppendFormat("{0:X2}", b);
            }
            pendingCommand = command;
            sendHARTFrame(hex.ToString());
            DateTime time = DateTime.Now.AddSeconds(sfConfig.OTA_TIMEOUT);
            while (pendingCommand != -1 && DateTime.Now < time)
            {
                Application.DoEvents();
            }
            return pendingCommand == -1;
        }

        /// <summary>
        /// Reads a HART reply frame: preamble, delimiter, address (1 byte, or 5 for a long
        /// frame), command, byte count, two status bytes, data. Floats are big-endian.
        /// </summary>
        public void ParseHARTResponse(byte[] bytes)
        {
            int i = 0;
            while (i < bytes.Length && bytes[i] == 0xFF)
            {
                i++;
            }
            if (i + 2 >= bytes.Length)
            {
                return;
            }
            int addressLength = ((bytes[i] & 0x80) != 0) ? 5 : 1;
            i += 1 + addressLength;
            if (i + 4 > bytes.Length)
            {
                return;
            }
            byte command = bytes[i];
            int count = bytes[i + 1];
            byte responseCode = bytes[i + 2];
            int data = i + 4;
            if (command != pendingCommand || data + count - 2 > bytes.Length)
            {
                return;
            }
            if (responseCode != 0)
            {
                AddOrUpdateItem("Command " + command + " Response Code", responseCode.ToString());
            }
            else if (command == 0 && count >= 14)
            {
                longAddress = new byte[] { (byte)(0x80 | (bytes[data + 1] & 0x3F)), bytes[data + 2], bytes[data + 9], bytes[data + 10], bytes[data + 11] };
                AddOrUpdateItem("Manufacturer ID", bytes[data + 1].ToString());
                AddOrUpdateItem("Device Type", bytes[data + 2].ToString());
                AddOrUpdateItem("Device ID", ((bytes[data + 9] << 16) | (bytes[data + 10] << 8) | bytes[data + 11]).ToString());
                AddOrUpdateItem("HART Revision", bytes[data + 4].ToString());
            }
            else if (command == 3 && count >= 26)
            {
                AddOrUpdateItem("Loop Current (mA)", bigEndianFloat(bytes, data).ToString());
                string[] names = { "PV", "SV", "TV", "QV" };
                for (int v = 0; v < 4 && (4 + 5 * v + 5) <= count - 2; v++)
                {
                    int at = data + 4 + 5 * v;
                    AddOrUpdateItem(names[v], bigEndianFloat(bytes, at + 1).ToString() + " (units code " + bytes[at] + ")");
                }
            }
            pendingCommand = -1;
        }

        private static float bigEndianFloat(byte[] bytes, int index)
        {
            byte[] f = new byte[] { bytes[index + 3], bytes[index + 2], bytes[index + 1], bytes[index] };
            return BitConverter.ToSingle(f, 0);
        }

        private void AddOrUpdateItem(string item, string sub_item)
        {
            foreach (ListViewItem row in hartlist.Items)
            {
                if (row.Text == item)
                {
                    row.SubItems[1].Text = sub_item;
                    return;
                }
            }
            hartlist.Items.Add(item).SubItems.Add(sub_item);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            lockInput();
            refreshAllValues(true, true);
            unlockInput();
        }

        private void frmGW_HART_provisioning_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseReason.UserClosing == e.CloseReason)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
