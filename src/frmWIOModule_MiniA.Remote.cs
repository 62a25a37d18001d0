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
        /// window, so its log is closed. Only the port controls are disabled. The debounce and state
        /// latch windows send nothing: those settings have no over-the-air form here.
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
            comList.Enabled = btnOpenPort.Enabled = btnClosePort.Enabled = btnOffline.Enabled = false;
            debouncefrm.btnWrite.Enabled = stateLatchfrm.btnWrite.Enabled = false;
            unlockButtons();
        }
        #endregion
    }
}
