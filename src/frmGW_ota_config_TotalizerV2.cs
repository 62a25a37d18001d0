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
        private frmTotalizerV2_displayConfig displayConfig;

        public frmGW_ota_config_TotalizerV2(frmGW theParent)
        {
            InitializeComponent();
            this.theParent = theParent;
            this.Text = ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.FlowTotalizerV2] + " - Modbus ID " + theParent.configModbusDevice;
            displayConfig = new frmTotalizerV2_displayConfig(this);
        }

        /// <summary>
        /// The display configuration window only hides when closed, so it goes with this one.
        /// </summary>
        private void frmGW_ota_config_TotalizerV2_Disposed(object sender, EventArgs e)
        {
            displayConfig.Dispose();
        }

        private void displayConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayConfig.Show();
            displayConfig.BringToFront();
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

        /// <summary>
        /// Handles the gateway's "OTA RSP &lt;frame&gt;" lines. A reply to the last request fills the
        /// display configuration from its tags; the last frame of the reply, or a refusal, ends
        /// the wait in mbcommand.
        /// </summary>
        public void ParseConfigResponse(string response)
        {
            string[] tokens = response.Split(' ');
            if (tokens.Length < 3)
                return;
            ota_frame rxframe = new ota_frame(tokens[2]);
            if (rxframe.seqnum != seqnum)
                return;
            if (rxframe.command == (byte)sfConfig.NCConfigResponses.SUCCESSFUL)
            {
                int index = 0;
                while (index < rxframe.payload.Length)
                {
                    sfConfig.NCConfigTag tag = (sfConfig.NCConfigTag)rxframe.payload[index];
                    int length = sfConfig.getLengthfromTag(tag);
                    if (length == 0 || index + 1 + length > rxframe.payload.Length)
                        break;
                    if (tag == sfConfig.NCConfigTag.FTV2_DISPLAY_CONFIG)
                        displayConfig.fillDisplayConfig(BitConverter.ToUInt16(rxframe.payload, index + 1));
                    index += 1 + length;
                }
                // packet_index: high nibble this frame's number, low nibble the frames in the set
                if ((rxframe.packet_index >> 4) < (rxframe.packet_index & 0x0F))
                    return;
            }
            theParent.curCommand = frmGW.GWCommand.NONE;
        }
    }
}
