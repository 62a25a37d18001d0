using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Debounce times (ms) of a remote node's two digital inputs. The HART configuration window
    /// fills debounce_Values when it reads all parameters and shows it from its menu; Set sends
    /// both values over the air. Closing only hides it.
    /// </summary>
    public partial class frmGW_ota_config_HART_debounce : Form, IToolkitForm
    {
        /// <summary>
        /// The configuration window's request routine and change log (gateway or node checker).
        /// </summary>
        private Func<byte, sfConfig.NCConfigCommand, byte[], bool> sendConfigFrame;
        private Action<string> logChange;
        /// <summary>
        /// Debounce boxes of input 1 and input 2.
        /// </summary>
        public TextBox[] debounce_Values;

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

        public frmGW_ota_config_HART_debounce(Func<byte, sfConfig.NCConfigCommand, byte[], bool> sendConfigFrame, Action<string> logChange)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendConfigFrame = sendConfigFrame;
            this.logChange = logChange;
            debounce_Values = new TextBox[] { debounce1, debounce2 };
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            ushort d1, d2;
            if (!ushort.TryParse(debounce1.Text, out d1) || !ushort.TryParse(debounce2.Text, out d2))
            {
                lblStatus.Text = "Invalid debounce value (0 - 65535 ms)";
                return;
            }
            byte[] payload = new byte[6];
            payload[0] = (byte)sfConfig.NCConfigTag.DEBOUNCE1;
            BitConverter.GetBytes(d1).CopyTo(payload, 1);
            payload[3] = (byte)sfConfig.NCConfigTag.DEBOUNCE2;
            BitConverter.GetBytes(d2).CopyTo(payload, 4);
            lblStatus.Text = "Setting...";
            if (sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, payload))
            {
                lblStatus.Text = "Success";
                string change = "Set Digital Input Debounce to " + d1 + " ms, " + d2 + " ms";
                logChange(change);
            }
            else
            {
                lblStatus.Text = "Failed to set debounce";
            }
        }

        private void frmGW_ota_config_HART_debounce_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseReason.UserClosing == e.CloseReason)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
