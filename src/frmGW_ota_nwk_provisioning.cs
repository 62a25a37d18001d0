using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Moves a remote node to another radio network and network group. The HART configuration
    /// window fills both boxes with the node's present values and shows it as a dialog; Provision
    /// sends the new values over the air and closes it once the node accepts them.
    /// </summary>
    public partial class frmGW_ota_nwk_provisioning : Form, IToolkitForm
    {
        /// <summary>
        /// The configuration window's request routine and change log (gateway or node checker).
        /// </summary>
        private Func<byte, sfConfig.NCConfigCommand, byte[], bool> sendConfigFrame;
        private Action<string> logChange;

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

        public frmGW_ota_nwk_provisioning(Func<byte, sfConfig.NCConfigCommand, byte[], bool> sendConfigFrame, Action<string> logChange)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.sendConfigFrame = sendConfigFrame;
            this.logChange = logChange;
        }

        /// <summary>
        /// Payload: the network number, then the group as 16 bits little-endian.
        /// </summary>
        private void btnProvision_Click(object sender, EventArgs e)
        {
            byte network;
            ushort group;
            if (!byte.TryParse(radionetwork.Text, out network) || !ushort.TryParse(radionetworkgroup.Text, out group))
            {
                lblStatus.Text = "Invalid network or group";
                return;
            }
            byte[] payload = new byte[3];
            payload[0] = network;
            BitConverter.GetBytes(group).CopyTo(payload, 1);
            lblStatus.Text = "Provisioning...";
            if (sendConfigFrame((byte)sfConfig.NCConfigCommand.NWK_PROVISION, sfConfig.NCConfigCommand.NWK_PROVISION, payload))
            {
                string change = "Provisioned Radio Network " + network + ", Group " + group;
                logChange(change);
                DialogResult = DialogResult.OK;
            }
            else
            {
                lblStatus.Text = "Failed to provision the network";
            }
        }
    }
}
