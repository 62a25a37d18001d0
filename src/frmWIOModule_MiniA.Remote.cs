using System;

namespace SyreMex
{
    public partial class frmWIOModule_MiniA
    {
        #region Remote configuration through a gateway
        /// <summary>
        /// Opens the window for the Mini-A node the gateway is configuring: its requests go over the
        /// air through the parent, which hands the replies to ParseConfigResponse, and the analog
        /// zero window takes the remote path. The node's lines do not come through a port of this
        /// window, so its log is closed.
        /// </summary>
        public frmWIOModule_MiniA(frmGW parent)
            : this()
        {
            theParent = parent;
            bRemoteConfig = true;
            this.Text += " - Modbus ID " + parent.configModbusDevice;
            WirelessRSDlog.Close();
            zerofrm.Dispose();
            zerofrm = new frmWirelessIO_Module_analog_zero(this, bRemoteConfig);
            gbPort.Enabled = false;
            unlockButtons();
        }
        #endregion
    }
}
