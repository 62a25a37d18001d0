using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Remote configuration of a Flow Totalizer through the gateway (frmGW). Only the members the
    /// display configuration window calls in its remote mode are here: each request goes out as an
    /// over-the-air config frame, "radio ota pkt &lt;frame&gt;", and waits for the gateway.
    /// </summary>
    public partial class frmGW_ota_config_TotalizerV2 : Form
    {
        private frmGW theParent;
        private byte seqnum = 0;

        public frmGW_ota_config_TotalizerV2(frmGW theParent)
        {
            this.theParent = theParent;
        }

        /// <summary>
        /// Requests every configurable parameter of the node.
        /// </summary>
        public bool RC_getAllParameters()
        {
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_GET_ALL, new byte[0]);
            return theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, this);
        }

        /// <summary>
        /// bytes is the whole SET_PARAM payload from the display configuration window: the
        /// display tag followed by the bitmask, low byte first.
        /// </summary>
        public bool RC_setDisplayConfig(byte[] bytes)
        {
            seqnum++;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, sfConfig.ACTION_SET_PARAM, bytes);
            return theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, this);
        }
    }
}
