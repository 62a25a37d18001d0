using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Runs a long job of its owner window (a refresh or an apply-all) behind a modal "please
    /// wait" dialog. The owner calls ShowDialog and reads WasSuccessful afterwards. The job runs
    /// on the UI thread once the dialog shows; its command loops pump messages while they wait, so
    /// the dialog paints and its Cancel button works meanwhile. The owner forwards its status text
    /// through HandleMessage and reports each unanswered command through HandleTimeout, then checks
    /// WasCancelled to stop retrying.
    /// </summary>
    public partial class frmBusyWait : Form, IToolkitForm
    {
        private Func<bool> work;
        private int timeouts = 0;

        /// <summary>
        /// The job's result, set when it returns.
        /// </summary>
        public bool WasSuccessful { get; private set; }

        /// <summary>
        /// Set by the Cancel button; the job stops at its next timeout.
        /// </summary>
        public bool WasCancelled { get; private set; }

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

        public frmBusyWait(Form owner, Func<bool> work)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.work = work;
            this.Owner = owner;
            this.Text = owner.Text;
        }

        #region Messages from the owner
        public void HandleMessage(string message)
        {
            lblMessage.Text = message;
        }

        /// <summary>
        /// A command went unanswered and the owner is about to send it again.
        /// </summary>
        public void HandleTimeout()
        {
            timeouts++;
            lblTimeouts.Text = "No reply from the device, retrying (" + timeouts + ")... Press Cancel to stop.";
        }
        #endregion

        /// <summary>
        /// A job that throws ends the dialog as not successful, after its error is shown.
        /// </summary>
        private void frmBusyWait_Shown(object sender, EventArgs e)
        {
            try
            {
                WasSuccessful = work();
            }
            catch (Exception ex)
            {
                WasSuccessful = false;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            DialogResult = WasSuccessful ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            WasCancelled = true;
            btnCancel.Enabled = false;
            lblTimeouts.Text = "Cancelling...";
        }
    }
}
