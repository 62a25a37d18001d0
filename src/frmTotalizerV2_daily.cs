/*
 * Shows the parent totalizer's daily volume log and lets the user refresh it, erase it or export
 * it to CSV. Refresh and clear each run only while the parent's serial port is open, call the
 * parent's SendCommand with a timeout argument of 5, and disable all three buttons for the
 * duration of the call. Refresh only empties the list before sending its command; this class adds
 * no rows itself. Closing hides the form instead of disposing it, and the Shown event triggers a
 * refresh.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace SyreMex {
    public partial class frmTotalizerV2_daily : Form , IToolkitForm {
        /// <summary>
        /// Supplies the serial port, SendCommand and curCommand that every button uses; it is
        /// assigned only in the constructor.
        /// </summary>
        private frmTotalizerV2 parentForm;
        #region IToolkitForm Overlay
        Icon IToolkitForm.Icon {
            get { return base.Icon; }
            set { base.Icon = value; }
        }
        string IToolkitForm.Name {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion

        /// <summary>
        /// Always returns null because this form has no such control; websiteMenuStrip below does
        /// the same.
        /// </summary>
        public CheckBox encryptionCheckBox {
            get { return null; }
        }
        public ToolStripMenuItem websiteMenuStrip {
            get { return null; }
        }

        public frmTotalizerV2_daily(frmTotalizerV2 theParent) {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.parentForm = theParent;
            // Sizes each column to its header text, replacing the widths set in the designer.
            this.volumeLog.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            volumeLog.DoubleBuffered(true);
        }

        /// <summary>
        /// Disables all three buttons at once; unlockButtons re-enables all three without restoring
        /// any earlier state.
        /// </summary>
        private void lockButtons() {
            btnRefresh.Enabled = btnClearLog.Enabled = exportToCSV.Enabled = false;
        }
        private void unlockButtons() {
            btnRefresh.Enabled = btnClearLog.Enabled = exportToCSV.Enabled = true;
        }
        
        private void btnRefresh_Click(object sender, EventArgs e) {
            if (parentForm.serialPort.IsOpen) {
                lockButtons();
                volumeLog.Items.Clear();
                // The list has already been cleared and the return value is not checked, so a
                // refresh that times out leaves an empty list and shows no message.
                parentForm.SendCommand(SerialCommand.FTV2_LOG_SHOW, "ftv2 log show", 5);
                unlockButtons();
            }
        }

        private void btnClearLog_Click(object sender, EventArgs e) {
            // Because of the short-circuit &&, the confirmation box appears only when the port is
            // open, and its default button is No.
            if (parentForm.serialPort.IsOpen && System.Windows.Forms.MessageBox.Show("Are you sure you want to clear all logged daily volumes?",
                "Confirm Clearing Daily Volumes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes) {
                lockButtons();
                if (parentForm.SendCommand(SerialCommand.FTV2_LOG_ERASE, "ftv2 log erase", 5)) {
                    volumeLog.Items.Clear();
                }
                else {
                    System.Windows.Forms.MessageBox.Show("Timed out clearing the daily volumes", "Clear Log",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After a timeout the parent's pending command is reset to NONE and the list
                    // keeps its rows.
                    parentForm.curCommand = SerialCommand.NONE;
                }
                unlockButtons();
            }
        }

        private void exportToCSV_Click(object sender, EventArgs e) {
            // Clearing FileName stops the dialog from offering the previously chosen name.
            this.saveLogCSV.FileName = "";
            this.saveLogCSV.InitialDirectory = frmMain.LogsDir;
            this.saveLogCSV.Filter = "Comma Separated Variable (*.csv)|*.csv";

            if (saveLogCSV.ShowDialog() == DialogResult.OK) {
                try {
                    // FileMode.Create replaces an existing file of the same name.
                    FileStream fs = new FileStream(saveLogCSV.FileName, FileMode.Create, FileAccess.Write);
                    StreamWriter s = new StreamWriter(fs);
                    s.WriteLine("Timestamp,Volume,Units,Battery (V)");
                    // Empty cells are written as empty fields and every written cell ends with a comma.
                    // A full row reads like "t,12.5,gal,3.6,", and a row with an empty cell keeps its
                    // remaining values in their own columns.
                    foreach (ListViewItem item in volumeLog.Items) {
                        foreach (ListViewItem.ListViewSubItem entry in item.SubItems) {
                            s.Write(entry.Text + ",");
                        }
                        s.WriteLine();
                    }
                    s.Close();
                    fs.Close();
                }
                catch (Exception ex) {
                    System.Windows.Forms.MessageBox.Show("Export failed: " + ex.Message, "Export to CSV",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Shown is raised only the first time the form is displayed; because closing only hides
        /// the form, later displays do not refresh on their own.
        /// </summary>
        private void frmTotalizerV2_daily_Shown(object sender, EventArgs e) {
            btnRefresh_Click(this, null);
        }

        private void frmTotalizerV2_daily_FormClosing(object sender, FormClosingEventArgs e) {
            // Cancelling and hiding keeps this instance and its list contents alive for the parent
            // to show again.
            e.Cancel = true;
            this.Hide();
        }
    }
}
