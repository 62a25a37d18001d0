using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// State change latch of the two digital inputs. For a Wireless-IO Module parent it shows
    /// what the module reports (latch on/off, open and pending); for a Mini-A parent the latch
    /// and its duration are edited and written.
    /// </summary>
    public partial class frmWIOModule_statelatch : Form, IToolkitForm
    {
        #region interface

        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }

        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        #endregion   // interface

        #region ctor

        private frmWIOModule_MiniA parentFormWIOM_MINIA;

        public frmWIOModule_statelatch(frmWirelessIO_Module theParent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            // The module only reports its latches here; it has no duration to edit.
            latch1.Enabled = latch2.Enabled = false;
            lblduration.Visible = duration1.Visible = duration2.Visible = false;
            btnWrite.Visible = false;
        }

        public frmWIOModule_statelatch(frmWIOModule_MiniA theParent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            parentFormWIOM_MINIA = theParent;
        }

        #endregion    // ctor

        /// <summary>
        /// Shows one input's latch as reported by the module; ch is 1 or 2.
        /// </summary>
        public void setChannelLatch(int ch, bool on, int open = 0, int pending = 0)
        {
            ComboBox latch = (ch == 1) ? latch1 : latch2;
            Label status = (ch == 1) ? status1 : status2;
            latch.Text = on ? "ON" : "OFF";
            status.Text = on ? "open=" + open.ToString() + " pending=" + pending.ToString() : "";
        }

        /// <summary>
        /// Writes each input as "program statelatch ch 0|1 seconds" to the Mini-A and stops at the
        /// first failure.
        /// </summary>
        public bool WriteLatch()
        {
            bool bSuccess = true;
            for (int ch = 1; ch <= 2 && bSuccess; ch++)
            {
                string state = (((ch == 1) ? latch1.Text : latch2.Text) == "ON") ? "1" : "0";
                string duration = (ch == 1) ? duration1.Text : duration2.Text;
                bSuccess = parentFormWIOM_MINIA.mbcommand(frmWIOModule_MiniA.WIOMCommand.PROGRAM_SETSTATE, "program statelatch " + ch.ToString() + " " + state + " " + duration, 5);
            }
            if (!bSuccess)
            {
                parentFormWIOM_MINIA.curCommand = frmWIOModule_MiniA.WIOMCommand.NONE;
            }
            lblstatus.Text = bSuccess ? "Success" : "Timed out writing state latch settings";
            return bSuccess;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            WriteLatch();
        }
    }
}
