using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Tells the user that the device has just rebooted (its start-up banner arrived unasked).
    /// The windows show one at a time, non-modally, and make a new one once it has been closed.
    /// </summary>
    public partial class frmRebootWarning : Form, IToolkitForm
    {
        /// <summary>
        /// How the device is powered, which decides the likely cause shown to the user.
        /// </summary>
        public enum RB_MSG
        {
            BATT,
            DC
        }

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

        public frmRebootWarning(string deviceName, RB_MSG kind)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.Text = deviceName + " Rebooted";
            if (RB_MSG.BATT == kind)
            {
                lblMessage.Text = "The " + deviceName + " has rebooted." + Environment.NewLine + Environment.NewLine +
                    "This happens when the battery is low, loose or was just replaced. Check the battery and its connection.";
            }
            else
            {
                lblMessage.Text = "The " + deviceName + " has rebooted." + Environment.NewLine + Environment.NewLine +
                    "This happens when the DC supply dropped out or is too low. Check the DC power supply and its wiring.";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
