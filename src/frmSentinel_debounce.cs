/*
 * Reads and sets the debounce times of two digital inputs by sending text commands through a
 * routine the owner passes in. Read sends the bare command. Set first checks that both boxes hold
 * whole numbers from 0 to 65535, then appends them. Both go through runCommand, which disables the
 * buttons during the call and reports the outcome.
 */
using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Debounce times of the Sentinel's two digital inputs. The Sentinel's reply parser fills
    /// debounce_Values.
    /// </summary>
    public partial class frmSentinel_debounce : Form, IToolkitForm
    {
        #region Members
        private Func<SerialCommand, string, int, bool> sendCommand;
        /// <summary>
        /// The boxes of input 1 and input 2.
        /// </summary>
        public TextBox[] debounce_Values;

        /// <summary>
        /// This window has neither control, so both properties return null.
        /// </summary>
        public CheckBox encryptionCheckBox => null;
        public ToolStripMenuItem websiteMenuStrip => null;
        #endregion

        #region Constructor
        public frmSentinel_debounce(Func<SerialCommand, string, int, bool> sendCommand)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendCommand = sendCommand;
            // This must come after InitializeComponent, because the boxes are null until it runs.
            debounce_Values = new TextBox[] { debounce0, debounce1 };
        }
        #endregion

        #region Handlers
        private void runCommand(string cmdstring, string status)
        {
            debouncestatus.Text = status;
            // The buttons stay disabled until sendCommand returns, so no second command starts
            // while this one runs.
            btnReadDebounce.Enabled = btnSetDebounce.Enabled = false;
            bool success = sendCommand(SerialCommand.PROGRAM_DEBOUNCE, cmdstring, 5);
            // For example, a failed "Setting Debounce..." shows "Failed: Setting Debounce".
            debouncestatus.Text = success ? "Success" : "Failed: " + status.TrimEnd('.');
            btnReadDebounce.Enabled = btnSetDebounce.Enabled = true;
        }

        private void btnReadDebounce_Click(object sender, EventArgs e)
        {
            runCommand("program debounce", "Reading Debounce...");
        }

        private void btnSetDebounce_Click(object sender, EventArgs e)
        {
            ushort d0, d1;
            // An empty box, "-1" or "70000" fails here, and nothing is sent.
            if (!ushort.TryParse(debounce0.Text, out d0) || !ushort.TryParse(debounce1.Text, out d1))
            {
                debouncestatus.Text = "Invalid Debounce: Must be a whole number 0 to 65535";
                return;
            }
            // For example, 50 and 100 give "program debounce 50 100".
            runCommand("program debounce " + d0.ToString() + " " + d1.ToString(), "Setting Debounce...");
        }

        /// <summary>
        /// The window is kept for the owner's parser, so closing only hides it.
        /// </summary>
        private void frmSentinel_debounce_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled; a close for any other reason goes ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
        #endregion
    }
}
