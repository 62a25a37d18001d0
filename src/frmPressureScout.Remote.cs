using System;

namespace SyreMex
{
    public partial class frmPressureScout
    {
        #region Remote configuration through a gateway
        /// <summary>
        /// Opens the window for the Pressure Scout node the gateway is configuring: its requests go
        /// over the air through the parent and the parent hands the replies to ParseConfigResponse.
        /// The zero window's commands go as ZERO frames (RC_Zero).
        /// </summary>
        public frmPressureScout(frmGW parent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            bRemoteConfig = true;
            parentConfig = PARENT_CONFIG.GATEWAY;
            theParent = parent;
            calfrm = new frmSensorCal(SendCommand);
            zerofrm = new frmSensorZero(RC_Zero);
            specGravity = new frmSpecGravity(SendCommand);
            createScout(ToolkitLocale.ProductNames[(int)ToolkitLocale.ExternalDeviceNames.PressureScout] + " - Modbus ID " + parent.configModbusDevice, "PRESSURESCOUT");
            gbPort.Enabled = false;
            unlockButtons();
        }

        /// <summary>
        /// Sends a zero window command as a ZERO frame, payload [channel A, mode, value]: zero at
        /// the value given ("sensor zero 0 &lt;value&gt;"), read or erase the offset; the reply's
        /// offset is shown by ParseConfigResponse. The deadband is not set over the air.
        /// </summary>
        private bool RC_Zero(SerialCommand cmd, string cmdstring, int timeout)
        {
            byte[] payload = new byte[6];
            payload[0] = (byte)sfConfig.NCconfigChannel.CH_A;
            string change;
            switch (cmd)
            {
                case SerialCommand.SENSOR_ZERO:
                    payload[1] = (byte)sfConfig.NCConfigMode.CURRENT_4_20_MA;
                    string value = cmdstring.Substring(cmdstring.LastIndexOf(' ') + 1);
                    Buffer.BlockCopy(BitConverter.GetBytes(float.Parse(value)), 0, payload, 2, 4);
                    change = "Zeroed Sensor at " + value;
                    break;
                case SerialCommand.SENSOR_ZERO_SHOW:
                    payload[1] = (byte)sfConfig.NCConfigMode.READ_CURRENT_4_20_MA;
                    change = null;
                    break;
                case SerialCommand.SENSOR_ZERO_RESET:
                    payload[1] = (byte)sfConfig.NCConfigMode.RESET;
                    change = "Erased Sensor Zero";
                    break;
                default:
                    return false;
            }

            seqnum++;
            ota_frame frameToSend = new ota_frame(seqnum, (byte)sfConfig.NCConfigCommand.ZERO, (byte)sfConfig.NCConfigSubcommand.TAG_MODE, payload);
            curOtaCommand = sfConfig.NCConfigCommand.ZERO;

            bool success = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + frameToSend.ToString(), waitForGoodRadioResponseTime, null)
                && sfConfig.NCConfigCommand.NAK != curOtaCommand;
            if (success && null != change)
            {
                theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": " + change, true);
                changeLog.Add(change);
            }
            return success;
        }
        #endregion
    }
}
