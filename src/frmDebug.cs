using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The raw serial terminal of a device window. The window appends every line it receives to
    /// debugterminal; a line typed here is written to the same port with a carriage return.
    /// The window creates it once and shows it again from its menu, so closing only hides it.
    /// </summary>
    public partial class frmDebug : Form, IToolkitForm
    {
        private SerialPort port;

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

        public frmDebug(SerialPort port, string title)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.port = port;
            this.Text = title + " - Debug Terminal";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (port.IsOpen)
            {
                port.Write(tbCommand.Text + '\r');
                tbCommand.Clear();
            }
        }

        private void frmDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseReason.UserClosing == e.CloseReason)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
