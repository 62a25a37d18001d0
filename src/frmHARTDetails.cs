using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The HART devices behind a Link Scout as its last report listed them: identity, status and
    /// the four variables with their units. The Link Scout's parser empties hartSink before a
    /// report and adds each device as its listing completes. The window is created once and shown
    /// again from the HART menu, so closing only hides it.
    /// </summary>
    public partial class frmHARTDetails : Form, IToolkitForm
    {
        public BindingList<HARTDevice> hartSink = new BindingList<HARTDevice>();

        public CheckBox encryptionCheckBox => null;
        public ToolStripMenuItem websiteMenuStrip => null;

        public frmHARTDetails()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            dgvDevices.DataSource = hartSink;
        }

        private void frmHARTDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseReason.UserClosing == e.CloseReason)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
