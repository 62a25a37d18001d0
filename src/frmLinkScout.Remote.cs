using System;
using System.Text;

namespace SyreMex
{
    public partial class frmLinkScout
    {
        #region Remote configuration through a gateway or node checker
        /// <summary>
        /// GET_ALL_PARAMS reply frames seen (bit n for frame n+1) and the set of all of them.
        /// </summary>
        private int packet_mask = 0;
        private int packet_mask_target = 0;

        /// <summary>
        /// Opens the window for the Link Scout node the gateway is configuring: its requests go over
        /// the air through the parent (RC_Request) and the parent hands the replies to
        /// ParseConfigResponse.
        /// </summary>
        public frmLinkScout(frmGW parent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            parentConfig = PARENT_CONFIG.GATEWAY;
            theParent = parent;
            hartDetails = new frmHARTDetails();
            createScout(ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.LinkScout] + " - Modbus ID " + parent.configModbusDevice, "LINKSCOUT");
            gbPort.Enabled = false;
            unlockButtons();
        }

        /// <summary>
        /// Opens the window for the Link Scout node the node checker is configuring, the same way.
        /// </summary>
        public frmLinkScout(frmNodeChecker parent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            parentConfig = PARENT_CONFIG.NODECHECKER;
            parentNC = parent;
            hartDetails = new frmHARTDetails();
            createScout(ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.LinkScout] + " - Modbus ID " + parent.cur_pactware_modbus_id, "LINKSCOUT");
            gbPort.Enabled = false;
            unlockButtons();
        }

        /// <summary>
        /// Handles a gateway line "OTA RSP &lt;frame&gt;" answering the last request (same seqnum):
        /// 0xFF accepted, 0xFE refused. All parameters arrive in one or more frames and fill the
        /// settings once the last is in; a HART scan answers with a bitmap of the polling addresses
        /// found, which go to the HART addressing window.
        /// </summary>
        public void ParseConfigResponse(string response)
        {
            // The node checker hands over the bare frame.
            string[] tokens = response.Split(' ');
            if (tokens.Length < 3 && PARENT_CONFIG.NODECHECKER != parentConfig)
            {
                return;
            }
            ota_frame frame = new ota_frame(tokens[tokens.Length - 1]);
            if (frame.seqnum != seqnum)
            {
                return;
            }
            if (frame.command == (byte)sfConfig.NCConfigResponses.NAK)
            {
                statuslabel.Text = "Request was not accepted";
                endRemoteRequest();
                curOtaCommand = sfConfig.NCConfigCommand.NAK;
                return;
            }
            if (frame.command != (byte)sfConfig.NCConfigResponses.SUCCESSFUL)
            {
                return;
            }
            switch (curOtaCommand)
            {
                case sfConfig.NCConfigCommand.GET_ALL_PARAMS:
                    {
                        // packet_index: high nibble this frame's number, low nibble the frames in the set
                        packet_mask |= 1 << (((frame.packet_index & 0xF0) >> 4) - 1);
                        packet_mask_target = (1 << (frame.packet_index & total_mask)) - 1;
                        int index = 0;
                        while (index < frame.payload.Length)
                        {
                            int returned = parseTag(frame, index);
                            if (returned == 0)
                            {
                                break;
                            }
                            index += returned;
                        }
                        if (packet_mask != packet_mask_target)
                        {
                            return;
                        }
                        packet_mask = 0;
                        FILL_modbusId();
                        FILL_nodename();
                        FILL_checkinInterval();
                        updateBatteryLife();
                        break;
                    }
                case sfConfig.NCConfigCommand.SCAN_HART_ID:
                    {
                        // The scan is asked for by the HART addressing window, which lists them
                        ushort found = BitConverter.ToUInt16(frame.payload, 0);
                        for (int i = 0; i < 16; i++)
                        {
                            if (0 != (found & (1 << i)))
                            {
                                sensorpower.hartDevices.Add(i);
                            }
                        }
                        break;
                    }
            }
            statuslabel.Text = "Success";
            endRemoteRequest();
            curOtaCommand = sfConfig.NCConfigCommand.NONE;
        }

        /// <summary>
        /// Reads the tag at index and its value; returns the bytes used, tag included, or 0 to stop
        /// (a tag this window does not show, or a value past the end).
        /// </summary>
        private int parseTag(ota_frame frame, int index)
        {
            sfConfig.NCConfigTag tag = (sfConfig.NCConfigTag)frame.payload[index];
            int length = sfConfig.getLengthfromTag(tag);
            if (index + 1 + length > frame.payload.Length)
            {
                return 0;
            }
            switch (tag)
            {
                case sfConfig.NCConfigTag.CHECKIN_SENT:
                    currentCheckinIntSeconds = BitConverter.ToUInt16(frame.payload, index + 1);
                    break;
                case sfConfig.NCConfigTag.MODBUS_ID:
                    currentModbusId = frame.payload[index + 1];
                    break;
                case sfConfig.NCConfigTag.NAME:
                    currentNodeName = Encoding.Default.GetString(frame.payload, index + 1, sfConfig.cNCCONFIG_TAG_NAME_LEN).TrimEnd('\0');
                    break;
                default:
                    return 0;
            }
            return 1 + length;
        }

        /// <summary>
        /// Sends the settings that have an over-the-air tag (Modbus ID, node name and check-in
        /// interval), stops at the first the node does not accept and reads the node back. The
        /// radio settings and the HART device selection have no tag and are left as they are.
        /// </summary>
        private bool RC_ApplyAllSettings()
        {
            byte modbusId;
            byte[] name = Encoding.Default.GetBytes(nodenamebox.Text.Trim());
            if (!byte.TryParse(modbusidbox.Text, out modbusId) || name.Length > sfConfig.cNCCONFIG_TAG_NAME_LEN)
            {
                statuslabel.Text = "Invalid Modbus ID or node name (at most " + sfConfig.cNCCONFIG_TAG_NAME_LEN + " characters)";
                return false;
            }
            byte[] namePayload = new byte[sfConfig.cNAME_CONFIG_DATA_LEN];
            namePayload[0] = (byte)sfConfig.NCConfigTag.NAME;
            name.CopyTo(namePayload, 1);
            byte[] checkin = BitConverter.GetBytes((ushort)getCheckinBox());
            if (!RC_Change(sfConfig.NCConfigCommand.SET_PARAM, sfConfig.ACTION_SET_PARAM, new byte[] { (byte)sfConfig.NCConfigTag.MODBUS_ID, modbusId }, "Set Modbus ID to " + modbusId))
            {
                return false;
            }
            // The parent reaches the node, and logs its changes, under its new ID.
            remoteModbusId = modbusId;
            return RC_Change(sfConfig.NCConfigCommand.SET_PARAM, sfConfig.ACTION_SET_PARAM, namePayload, "Set Node Name to " + nodenamebox.Text.Trim())
                && RC_Change(sfConfig.NCConfigCommand.SET_PARAM, sfConfig.ACTION_SET_PARAM, new byte[] { (byte)sfConfig.NCConfigTag.CHECKIN_SENT, checkin[0], checkin[1] }, "Set Checkin Interval to " + checkinbox.Text)
                && RC_RefreshInfo();
        }

        /// <summary>
        /// Sends one request that changes the node. A change the node accepted is logged and listed
        /// for confirmation on close.
        /// </summary>
        private bool RC_Change(sfConfig.NCConfigCommand cmd, byte action, byte[] payload, string change)
        {
            statuslabel.Text = change + "...";
            bool accepted = RC_Request(cmd, action, payload) && sfConfig.NCConfigCommand.NAK != curOtaCommand;
            if (accepted)
            {
                remoteConfiglog.AppendToLog("Configuration Modbus ID " + remoteModbusId + ": " + change, true);
                changeLog.Add(change);
            }
            return accepted;
        }
        #endregion
    }
}
