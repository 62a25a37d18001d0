using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmNodeChecker_config : Form, IToolkitForm
    {
        #region Modbus program steps
        /// <summary>
        /// Rows of both step lists hold a step when their function column is filled. modbussteps
        /// (the GALAXY and TASK_2 panel) uses one Modbus ID for every step, changedevicebox; its
        /// columns are #, function, address, count, status. modbussteps2 has the Modbus ID of
        /// each step in a column after #. Function codes show as two digits and addresses in
        /// the PLC numbering of the function (frmMain.ConvertMBAddrtoPLC), as parseTag shows
        /// them. On the wire a step is its tag MODBUS_STEPn, then device, function, address and
        /// count, the last two big-endian; device 0 is an empty step.
        /// </summary>
        private const int MAX_STEPS = 34;

        /// <summary>
        /// The step list of the panel whose control raised an event.
        /// </summary>
        private ListView stepsOf(object sender)
        {
            if (sender is ListView)
            {
                return (ListView)sender;
            }
            Control c = sender as Control;
            return (c != null && c.Parent == modbusstepsbox2) ? modbussteps2 : modbussteps;
        }

        /// <summary>
        /// Index of the function column: modbussteps2 has the Modbus ID column before it.
        /// </summary>
        private int funcColumn(ListView steps)
        {
            return (steps == modbussteps2) ? 3 : 2;
        }

        private bool isStep(ListView steps, ListViewItem row)
        {
            return row.SubItems[funcColumn(steps)].Text != "";
        }

        /// <summary>
        /// Fills a row with a step (device only in modbussteps2) and marks it unsaved.
        /// </summary>
        private void setStep(ListView steps, ListViewItem row, string device, string func, string addr, string count)
        {
            int f = funcColumn(steps);
            if (steps == modbussteps2)
            {
                row.SubItems[2].Text = device;
            }
            row.SubItems[f].Text = func;
            row.SubItems[f + 1].Text = addr;
            row.SubItems[f + 2].Text = count;
            row.SubItems[f + 3].Text = (func == "") ? "" : "Not Saved";
            row.SubItems[f + 3].ForeColor = Color.Red;
        }

        private string[] getStep(ListView steps, ListViewItem row)
        {
            int f = funcColumn(steps);
            return new string[] { (steps == modbussteps2) ? row.SubItems[2].Text : changedevicebox.Text, row.SubItems[f].Text, row.SubItems[f + 1].Text, row.SubItems[f + 2].Text };
        }

        private void clearStep(ListView steps, ListViewItem row)
        {
            setStep(steps, row, "", "", "", "");
            row.Checked = false;
        }

        private void markUnsaved(ListView steps, ListViewItem row)
        {
            int status = funcColumn(steps) + 3;
            row.SubItems[status].Text = "Not Saved";
            row.SubItems[status].ForeColor = Color.Red;
        }

        /// <summary>
        /// Adds a step from the function, address and count boxes in the first free row. The
        /// address is entered from 1 within the function's table ("40001 is entered as 1").
        /// </summary>
        private void addStep(ListView steps, string device, ComboBox funcbox, TextBox addrbox, TextBox countbox)
        {
            byte func, dev;
            ushort address, count;
            if (funcbox.SelectedIndex < 0 || !byte.TryParse(funcbox.Text.Replace("0x", ""), out func))
            {
                ncconfiglabel.Text = "Invalid Function Code";
                return;
            }
            if (!ushort.TryParse(addrbox.Text, out address) || address == 0 || !ushort.TryParse(countbox.Text, out count))
            {
                ncconfiglabel.Text = "Invalid Address or Register Count";
                return;
            }
            if (!byte.TryParse(device, out dev) || dev == 0)
            {
                ncconfiglabel.Text = "Invalid Modbus ID";
                return;
            }
            foreach (ListViewItem row in steps.Items)
            {
                if (!isStep(steps, row))
                {
                    setStep(steps, row, device, func.ToString().PadLeft(2, '0'), frmMain.ConvertMBAddrtoPLC((ushort)(address - 1), (frmMain.Opcode)func).ToString(), count.ToString());
                    return;
                }
            }
            ncconfiglabel.Text = "Invalid: all " + MAX_STEPS + " program steps are in use";
        }

        private void addnewstep_Click(object sender, EventArgs e)
        {
            addStep(modbussteps, changedevicebox.Text, funccodebox, addrbox, regcountbox);
        }

        private void addnewstep2_Click(object sender, EventArgs e)
        {
            addStep(modbussteps2, mbdeviceidbox.Text, funccodebox2, addrbox2, regcountbox2);
        }

        /// <summary>
        /// Removes the checked steps; the steps below move up.
        /// </summary>
        private void deletechecked_Click(object sender, EventArgs e)
        {
            ListView steps = stepsOf(sender);
            int to = 0;
            for (int from = 0; from < steps.Items.Count; from++)
            {
                ListViewItem row = steps.Items[from];
                if (isStep(steps, row) && !row.Checked)
                {
                    if (to != from)
                    {
                        string[] s = getStep(steps, row);
                        setStep(steps, steps.Items[to], s[0], s[1], s[2], s[3]);
                    }
                    to++;
                }
            }
            for (; to < steps.Items.Count; to++)
            {
                clearStep(steps, steps.Items[to]);
            }
        }

        private void deleteall_Click(object sender, EventArgs e)
        {
            ListView steps = stepsOf(sender);
            foreach (ListViewItem row in steps.Items)
            {
                clearStep(steps, row);
            }
        }

        /// <summary>
        /// Swaps the steps of two rows, checks included.
        /// </summary>
        private void swapSteps(ListView steps, int a, int b)
        {
            string[] sa = getStep(steps, steps.Items[a]);
            string[] sb = getStep(steps, steps.Items[b]);
            bool ca = steps.Items[a].Checked;
            setStep(steps, steps.Items[a], sb[0], sb[1], sb[2], sb[3]);
            setStep(steps, steps.Items[b], sa[0], sa[1], sa[2], sa[3]);
            steps.Items[a].Checked = steps.Items[b].Checked;
            steps.Items[b].Checked = ca;
        }

        /// <summary>
        /// Moves each checked step one row up (or down), over its unchecked neighbour.
        /// </summary>
        private void moveup_Click(object sender, EventArgs e)
        {
            ListView steps = stepsOf(sender);
            for (int i = 1; i < steps.Items.Count; i++)
            {
                if (steps.Items[i].Checked && !steps.Items[i - 1].Checked && isStep(steps, steps.Items[i]))
                {
                    swapSteps(steps, i, i - 1);
                }
            }
        }

        private void movedown_Click(object sender, EventArgs e)
        {
            ListView steps = stepsOf(sender);
            for (int i = steps.Items.Count - 2; i >= 0; i--)
            {
                if (steps.Items[i].Checked && !steps.Items[i + 1].Checked && isStep(steps, steps.Items[i + 1]))
                {
                    swapSteps(steps, i, i + 1);
                }
            }
        }

        private void mbcheckall_Click(object sender, EventArgs e)
        {
            ListView steps = stepsOf(sender);
            foreach (ListViewItem row in steps.Items)
            {
                row.Checked = isStep(steps, row);
            }
        }

        private void mbuncheckall_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem row in stepsOf(sender).Items)
            {
                row.Checked = false;
            }
        }

        /// <summary>
        /// Only rows holding a step can be checked.
        /// </summary>
        private void modbussteps_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListView steps = stepsOf(sender);
            if (e.Item.Checked && !isStep(steps, e.Item))
            {
                e.Item.Checked = false;
            }
        }

        /// <summary>
        /// Moves the address of every checked step by one register.
        /// </summary>
        private void shiftAddress(ListView steps, int by)
        {
            int a = funcColumn(steps) + 1;
            foreach (ListViewItem row in steps.Items)
            {
                int address;
                if (row.Checked && int.TryParse(row.SubItems[a].Text, out address) && address + by > 0 && address + by <= ushort.MaxValue)
                {
                    row.SubItems[a].Text = (address + by).ToString();
                    markUnsaved(steps, row);
                }
            }
        }

        private void incrAddr_Click(object sender, EventArgs e)
        {
            shiftAddress(modbussteps, 1);
        }

        private void decrAddr_Click(object sender, EventArgs e)
        {
            shiftAddress(modbussteps, -1);
        }

        private void incrAddr2_Click(object sender, EventArgs e)
        {
            shiftAddress(modbussteps2, 1);
        }

        private void decrAddr2_Click(object sender, EventArgs e)
        {
            shiftAddress(modbussteps2, -1);
        }

        /// <summary>
        /// Every step of modbussteps is sent with this Modbus ID, so a new one leaves them unsaved.
        /// </summary>
        private void changedevicebox_TextChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem row in modbussteps.Items)
            {
                if (isStep(modbussteps, row))
                {
                    markUnsaved(modbussteps, row);
                }
            }
        }

        /// <summary>
        /// Gives the checked steps of modbussteps2 the Modbus ID in changedevicebox2.
        /// </summary>
        private void setmbdeviceid_Click(object sender, EventArgs e)
        {
            byte dev;
            if (!byte.TryParse(changedevicebox2.Text, out dev) || dev == 0)
            {
                ncconfiglabel.Text = "Invalid Modbus ID";
                return;
            }
            foreach (ListViewItem row in modbussteps2.Items)
            {
                if (row.Checked)
                {
                    row.SubItems[2].Text = dev.ToString();
                    markUnsaved(modbussteps2, row);
                }
            }
        }

        /// <summary>
        /// The register size applies to the register functions 0x03 and 0x04 only.
        /// </summary>
        private void funccodebox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox funcbox = (ComboBox)sender;
            ComboBox sizebox = (funcbox == funccodebox2) ? regsizebox2 : regsizebox;
            sizebox.Enabled = (funcbox.Text == "0x03" || funcbox.Text == "0x04");
            if (!sizebox.Enabled)
            {
                sizebox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clears the list and reads every parameter of the node, the steps and the Modbus serial
        /// settings included.
        /// </summary>
        private void readcurrentsteps_Click(object sender, EventArgs e)
        {
            deleteall_Click(sender, e);
            getAllParameters();
        }

        /// <summary>
        /// Writes the Modbus serial settings and all 34 steps (empty rows as device 0).
        /// </summary>
        private void writenewsteps_Click(object sender, EventArgs e)
        {
            ListView steps = stepsOf(sender);
            ComboBox baud = (steps == modbussteps2) ? baudbox2 : baudbox;
            ComboBox uart = (steps == modbussteps2) ? uartbox2 : uartbox;
            ComboBox pause = (steps == modbussteps2) ? cmdpause2 : cmdpause;
            ComboBox timeout = (steps == modbussteps2) ? cmdtimeout2 : cmdtimeout;
            int pauseMs, timeoutMs;
            if (baud.SelectedIndex < 0 || uart.SelectedIndex < 0 || !int.TryParse(pause.Text, out pauseMs) || !int.TryParse(timeout.Text, out timeoutMs))
            {
                ncconfiglabel.Text = "Invalid Modbus serial settings";
                return;
            }
            byte[] payload = new byte[8 + MAX_STEPS * 7];
            payload[0] = (byte)sfConfig.NCConfigTag.MODBUS_BAUD;
            payload[1] = (byte)baud.SelectedIndex;
            payload[2] = (byte)sfConfig.NCConfigTag.MODBUS_UART;
            payload[3] = (byte)uart.SelectedIndex;
            payload[4] = (byte)sfConfig.NCConfigTag.MODBUS_PAUSE;
            payload[5] = (byte)(pauseMs / 50);
            payload[6] = (byte)sfConfig.NCConfigTag.MODBUS_TIMEOUT;
            payload[7] = (byte)(timeoutMs / 50);
            int count = 0;
            for (int i = 0; i < MAX_STEPS && i < steps.Items.Count; i++)
            {
                int at = 8 + i * 7;
                payload[at] = (byte)((byte)sfConfig.NCConfigTag.MODBUS_STEP1 + i);
                if (!isStep(steps, steps.Items[i]))
                {
                    continue;
                }
                string[] s = getStep(steps, steps.Items[i]);
                byte dev, func;
                ushort plc, value;
                if (!byte.TryParse(s[0], out dev) || !byte.TryParse(s[1], out func) || !ushort.TryParse(s[2], out plc) || !ushort.TryParse(s[3], out value))
                {
                    ncconfiglabel.Text = "Invalid program step " + (i + 1);
                    return;
                }
                ushort address = (ushort)(plc - frmMain.ConvertMBAddrtoPLC(0, (frmMain.Opcode)func));
                payload[at + 1] = dev;
                payload[at + 2] = func;
                payload[at + 3] = (byte)(address >> 8);
                payload[at + 4] = (byte)address;
                payload[at + 5] = (byte)(value >> 8);
                payload[at + 6] = (byte)value;
                count++;
            }
            ncconfiglabel.Text = "Saving program steps...";
            if (!sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, payload))
            {
                ncconfiglabel.Text = "Failed saving program steps";
                return;
            }
            int status = funcColumn(steps) + 3;
            foreach (ListViewItem row in steps.Items)
            {
                if (isStep(steps, row))
                {
                    row.SubItems[status].Text = "Saved";
                    row.SubItems[status].ForeColor = Color.Black;
                }
            }
            logChange("Saved " + count + " Program Steps");
        }

        /// <summary>
        /// Step files hold one step a line: Modbus ID, function, address, count.
        /// </summary>
        private void savetoFile_Click(object sender, EventArgs e)
        {
            ListView steps = stepsOf(sender);
            if (saveConfigDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            using (StreamWriter writer = new StreamWriter(saveConfigDialog.FileName))
            {
                foreach (ListViewItem row in steps.Items)
                {
                    if (isStep(steps, row))
                    {
                        writer.WriteLine(string.Join(",", getStep(steps, row)));
                    }
                }
            }
        }

        private void loadfromFile_Click(object sender, EventArgs e)
        {
            ListView steps = stepsOf(sender);
            if (openConfigDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            deleteall_Click(sender, e);
            int i = 0;
            foreach (string line in File.ReadAllLines(openConfigDialog.FileName))
            {
                string[] s = line.Split(',');
                if (s.Length == 4 && i < steps.Items.Count)
                {
                    setStep(steps, steps.Items[i++], s[0], s[1], s[2], s[3]);
                }
            }
        }
        #endregion
    }
}
