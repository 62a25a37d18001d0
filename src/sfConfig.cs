using System;

namespace SyreMex
{
    /// <summary>
    /// Numbers of the over-the-air (OTA) node configuration protocol, shared by the remote
    /// configuration windows (gateway, node checker, Pressure Scout, Mini-A) and the device stand-in.
    /// A frame (see ota_frame) carries a command byte (0x11 = node configuration), an action byte
    /// (what to do) and a payload of tag/value pairs: one NCConfigTag byte followed by
    /// getLengthfromTag(tag) value bytes, multi-byte values little-endian.
    /// The reply's command byte is 0xFF when the node accepted the request and 0xFE when it refused.
    /// </summary>
    public static class sfConfig
    {
        #region Commands and actions
        /// <summary>Command byte of a node configuration frame.</summary>
        public enum OTACommandId : byte
        {
            NC_CONFIG_COMMAND = 0x11
        }

        /// <summary>The node configuration command a window is waiting on. SET_PARAM, RELAY1_CTRL,
        /// RELAY2_CTRL and CLEAR_COUNTER are also sent as the action byte (0x02 is set-parameter,
        /// 10 is relay 1), so the run SET_PARAM..CLEAR_COUNTER keeps those numbers; NONE is the idle
        /// value a new window starts with.</summary>
        public enum NCConfigCommand : byte
        {
            NONE = 0,
            ZERO = 1,
            SET_PARAM = 2,
            CHECKIN = 3,
            SENSOR_A_POWER = 4,
            SENSOR_B_POWER = 5,
            SCAN_HART_ID = 6,
            SET_HART_ID = 7,
            NWK_PROVISION = 8,
            NAK = 9,
            RELAY1_CTRL = 10,
            RELAY2_CTRL = 11,
            CLEAR_COUNTER = 12,
            GET_PARAM = 13,
            GET_ALL_PARAMS = 14
        }

        /// <summary>Command byte of a reply.</summary>
        public enum NCConfigResponses : byte
        {
            SUCCESSFUL = 0xFF,
            NAK = 0xFE
        }

        /// <summary>Action bytes under the node checker's names.</summary>
        public enum preable : byte
        {
            ZERO_CMD = (byte)NCConfigCommand.ZERO,
            HART_ADDRESS_WRITE_CMD = (byte)NCConfigCommand.SET_HART_ID,
            HART_POLL_CMD = (byte)NCConfigCommand.SCAN_HART_ID,
            SENSOR_A_POWER_CMD = (byte)NCConfigCommand.SENSOR_A_POWER,
            SENSOR_B_POWER_CMD = (byte)NCConfigCommand.SENSOR_B_POWER,
            MODBUS_ID_CMD = (byte)NCConfigTag.MODBUS_ID,
            SETUP_CMD = (byte)NCConfigCommand.SET_PARAM,
            CONFIG_GET_CMD = (byte)NCConfigCommand.GET_PARAM,
            RELAY1_CT_CMD = (byte)NCConfigCommand.RELAY1_CTRL,
            RELAY2_CT_CMD = (byte)NCConfigCommand.RELAY2_CTRL
        }

        /// <summary>Action byte of a Pressure Scout set-parameter frame.</summary>
        public enum NCConfigSubcommand : byte
        {
            TAG_MODE = 0
        }

        public const byte OTA_config_command = (byte)OTACommandId.NC_CONFIG_COMMAND;
        public const byte ACTION_GET_ALL = 0;
        public const byte ACTION_SET_PARAM = (byte)NCConfigCommand.SET_PARAM;
        public const byte SET_HART_ID = (byte)NCConfigCommand.SET_HART_ID;
        public const byte SCAN_HART_ID = (byte)NCConfigCommand.SCAN_HART_ID;
        public const byte FORCE_CHECKIN = (byte)NCConfigCommand.CHECKIN;
        public const byte BATCH_CONFIG = (byte)NCConfigCommand.ZERO;
        public const byte SENSOR_A_POWER = (byte)NCConfigCommand.SENSOR_A_POWER;
        public const byte SENSOR_B_POWER = (byte)NCConfigCommand.SENSOR_B_POWER;

        /// <summary>Seconds to wait for a node's reply through the gateway.</summary>
        public const int OTA_TIMEOUT = 5;

        /// <summary>Frames of the node checker's parameter-set and non-standard commands.</summary>
        public enum clusterids : byte
        {
            SF_CLUSTER_FENLETEC = (byte)OTACommandId.NC_CONFIG_COMMAND
        }

        public enum ota_cmds : byte
        {
            OTA_CMD_PARAMATER_SET = (byte)NCConfigCommand.SET_PARAM,
            OTA_CMD_NON_STANDARD = 15
        }

        /// <summary>Bits of the non-standard sub-command byte.</summary>
        [Flags]
        public enum nc_nonstandard : byte
        {
            NONSTANDARD_CAL = 0x01,
            NONSTANDARD_READ = 0x02,
            NONSTANDARD_TEMP_ZERO = 0x04,
            NONSTANDARD_CAL_RESET = 0x08
        }
        #endregion

        #region Tags
        /// <summary>Tag bytes of the tag/value pairs. The numbers the windows also write as
        /// literals (1 check-in seconds, 2 radio mode, 4 name, 5/6 sensor on times, 8 sensor power
        /// mode, 9 state change, 10-15 scale A/B type, low and high, 0x3E/0x3F failsafes,
        /// 0x88/0x89 float scale high/low) are those; the Modbus steps are contiguous.</summary>
        public enum NCConfigTag : byte
        {
            CHECKIN_SENT = 0x01,
            CHECKIN_STICK = 0x03,
            MODBUS_ID = 0x07,
            RADIO_MODE_SENT = 0x02,
            SENSOR_PWR_MODE = 0x08,
            STATE_CHANGE_CHECKIN = 0x09,
            SENSOR_ON_A = 0x05,
            SENSOR_ON_B = 0x06,
            SCALE_TYPE_B = 0x0D,
            SCALE_HIGH_B = 0x0F,
            SCALE_LOW_B = 0x0E,
            SENSOR_POWER_STATUS = 0x10,
            NAME = 0x04,
            CHANNEL1_LATCH_DURATION = 0x11,
            CHANNEL1_LATCH_STATE = 0x12,
            CHANNEL2_LATCH_DURATION = 0x13,
            CHANNEL2_LATCH_STATE = 0x14,
            DEBOUNCE1 = 0x15,
            DEBOUNCE2 = 0x16,
            MONITOR_DURATION = 0x17,
            MONITOR_ADDRESS = 0x19,
            MONITOR_THRESHOLD = 0x1A,
            SENSOR_ALARM_HIGH = 0x1B,
            SENSOR_ALARM_LOW = 0x1C,
            ALARM_INTERVAL = 0x1D,
            ALARM_SOURCE = 0x1E,
            RADIO_STATS = 0x1F,
            SCALE_TYPE_A = 0x0A,
            SCALE_HIGH_A = 0x0C,
            SCALE_LOW_A = 0x0B,
            SENSOR_ON_C = 0x20,
            SCALE_TYPE_C = 0x21,
            SCALE_LOW_C = 0x22,
            SCALE_HIGH_C = 0x23,
            MODBUS_BAUD = 0x24,
            MODBUS_UART = 0x25,
            MODBUS_PAUSE = 0x26,
            MODBUS_TIMEOUT = 0x27,
            MODBUS_STEP1 = 0x40,
            MODBUS_STEP2 = 0x41,
            MODBUS_STEP3 = 0x42,
            MODBUS_STEP4 = 0x43,
            MODBUS_STEP5 = 0x44,
            MODBUS_STEP6 = 0x45,
            MODBUS_STEP7 = 0x46,
            MODBUS_STEP8 = 0x47,
            MODBUS_STEP9 = 0x48,
            MODBUS_STEP10 = 0x49,
            MODBUS_STEP11 = 0x4A,
            MODBUS_STEP12 = 0x4B,
            MODBUS_STEP13 = 0x4C,
            MODBUS_STEP14 = 0x4D,
            MODBUS_STEP15 = 0x4E,
            MODBUS_STEP16 = 0x4F,
            MODBUS_STEP17 = 0x50,
            MODBUS_STEP18 = 0x51,
            MODBUS_STEP19 = 0x52,
            MODBUS_STEP20 = 0x53,
            MODBUS_STEP21 = 0x54,
            MODBUS_STEP22 = 0x55,
            MODBUS_STEP23 = 0x56,
            MODBUS_STEP24 = 0x57,
            MODBUS_STEP25 = 0x58,
            MODBUS_STEP26 = 0x59,
            MODBUS_STEP27 = 0x5A,
            MODBUS_STEP28 = 0x5B,
            MODBUS_STEP29 = 0x5C,
            MODBUS_STEP30 = 0x5D,
            MODBUS_STEP31 = 0x5E,
            MODBUS_STEP32 = 0x5F,
            MODBUS_STEP33 = 0x60,
            MODBUS_STEP34 = 0x61,
            CHANNEL1_MODE = 0x28,
            CHANNEL2_MODE = 0x29,
            RELAY1_STATUS = 0x2A,
            RELAY2_STATUS = 0x2B,
            RSD_COMM_FAILSAFE = 0x3E,
            RSD_MESG_FAILSAFE = 0x3F,
            K_FACTOR = 0x2C,
            MIOM_SCALE1_FLOAT_HIGH = 0x88,
            MIOM_SCALE1_FLOAT_LOW = 0x89,
            CHEM_INJ_SPEC_GRAV = 0x2D,
            PROGRAM_SAMPLECOUNT = 0x2E,
            SENSOR_SCALE2_HIGH = 0x2F,
            SENSOR_SCALE2_LOW = 0x30,
            SENSOR_SCALE2_OFFSET = 0x31,
            SENSOR_SPAN = 0x32,
            NEGATIVE_DEADBAND = 0x33,
            SENSOR_CAL_GAIN_FACTOR = 0x34,
            PS_SCALED_PRESSURE = 0x35,
            DEBOUNCE3 = 0x36,
            DEBOUNCE4 = 0x37,
            MIOM_COMM_TIMEOUT = 0x38,
            MIOM_MESG_TIMEOUT = 0x39,
            MIOM_FAILSAFE_ENABLE = 0x3A,
            MIOM_ADJUST1_FLOAT = 0x3B,
            /// <summary>The Flow Totalizer's LCD screens to skip, a 16-bit mask (the display
            /// configuration window writes it as the byte 0xD2).</summary>
            FTV2_DISPLAY_CONFIG = 0xD2
        }

        /// <summary>
        /// Number of value bytes that follow the tag byte.
        /// </summary>
        public static int getLengthfromTag(NCConfigTag tag)
        {
            switch (tag)
            {
                case NCConfigTag.CHECKIN_STICK:
                case NCConfigTag.MODBUS_ID:
                case NCConfigTag.RADIO_MODE_SENT:
                case NCConfigTag.SENSOR_PWR_MODE:
                case NCConfigTag.STATE_CHANGE_CHECKIN:
                case NCConfigTag.SCALE_TYPE_B:
                case NCConfigTag.SENSOR_POWER_STATUS:
                case NCConfigTag.CHANNEL1_LATCH_DURATION:
                case NCConfigTag.CHANNEL1_LATCH_STATE:
                case NCConfigTag.CHANNEL2_LATCH_DURATION:
                case NCConfigTag.CHANNEL2_LATCH_STATE:
                case NCConfigTag.MONITOR_DURATION:
                case NCConfigTag.SCALE_TYPE_A:
                case NCConfigTag.SCALE_TYPE_C:
                case NCConfigTag.MODBUS_BAUD:
                case NCConfigTag.MODBUS_UART:
                case NCConfigTag.MODBUS_PAUSE:
                case NCConfigTag.MODBUS_TIMEOUT:
                case NCConfigTag.CHANNEL1_MODE:
                case NCConfigTag.CHANNEL2_MODE:
                case NCConfigTag.RELAY1_STATUS:
                case NCConfigTag.RELAY2_STATUS:
                case NCConfigTag.RSD_COMM_FAILSAFE:
                case NCConfigTag.RSD_MESG_FAILSAFE:
                case NCConfigTag.MIOM_COMM_TIMEOUT:
                case NCConfigTag.MIOM_MESG_TIMEOUT:
                case NCConfigTag.MIOM_FAILSAFE_ENABLE:
                    return 1;
                case NCConfigTag.CHECKIN_SENT:
                case NCConfigTag.SENSOR_ON_A:
                case NCConfigTag.SENSOR_ON_B:
                case NCConfigTag.SCALE_HIGH_B:
                case NCConfigTag.SCALE_LOW_B:
                case NCConfigTag.DEBOUNCE1:
                case NCConfigTag.DEBOUNCE2:
                case NCConfigTag.MONITOR_ADDRESS:
                case NCConfigTag.ALARM_INTERVAL:
                case NCConfigTag.ALARM_SOURCE:
                case NCConfigTag.RADIO_STATS:
                case NCConfigTag.SCALE_HIGH_A:
                case NCConfigTag.SCALE_LOW_A:
                case NCConfigTag.SENSOR_ON_C:
                case NCConfigTag.PROGRAM_SAMPLECOUNT:
                case NCConfigTag.SENSOR_SPAN:
                case NCConfigTag.NEGATIVE_DEADBAND:
                case NCConfigTag.DEBOUNCE3:
                case NCConfigTag.DEBOUNCE4:
                case NCConfigTag.FTV2_DISPLAY_CONFIG:
                    return 2;
                case NCConfigTag.MONITOR_THRESHOLD:
                case NCConfigTag.SENSOR_ALARM_HIGH:
                case NCConfigTag.SENSOR_ALARM_LOW:
                case NCConfigTag.SCALE_LOW_C:
                case NCConfigTag.SCALE_HIGH_C:
                case NCConfigTag.K_FACTOR:
                case NCConfigTag.MIOM_SCALE1_FLOAT_HIGH:
                case NCConfigTag.MIOM_SCALE1_FLOAT_LOW:
                case NCConfigTag.CHEM_INJ_SPEC_GRAV:
                case NCConfigTag.SENSOR_SCALE2_HIGH:
                case NCConfigTag.SENSOR_SCALE2_LOW:
                case NCConfigTag.SENSOR_SCALE2_OFFSET:
                case NCConfigTag.SENSOR_CAL_GAIN_FACTOR:
                case NCConfigTag.PS_SCALED_PRESSURE:
                case NCConfigTag.MIOM_ADJUST1_FLOAT:
                    return 4;
                case NCConfigTag.MODBUS_STEP1:
                case NCConfigTag.MODBUS_STEP2:
                case NCConfigTag.MODBUS_STEP3:
                case NCConfigTag.MODBUS_STEP4:
                case NCConfigTag.MODBUS_STEP5:
                case NCConfigTag.MODBUS_STEP6:
                case NCConfigTag.MODBUS_STEP7:
                case NCConfigTag.MODBUS_STEP8:
                case NCConfigTag.MODBUS_STEP9:
                case NCConfigTag.MODBUS_STEP10:
                case NCConfigTag.MODBUS_STEP11:
                case NCConfigTag.MODBUS_STEP12:
                case NCConfigTag.MODBUS_STEP13:
                case NCConfigTag.MODBUS_STEP14:
                case NCConfigTag.MODBUS_STEP15:
                case NCConfigTag.MODBUS_STEP16:
                case NCConfigTag.MODBUS_STEP17:
                case NCConfigTag.MODBUS_STEP18:
                case NCConfigTag.MODBUS_STEP19:
                case NCConfigTag.MODBUS_STEP20:
                case NCConfigTag.MODBUS_STEP21:
                case NCConfigTag.MODBUS_STEP22:
                case NCConfigTag.MODBUS_STEP23:
                case NCConfigTag.MODBUS_STEP24:
                case NCConfigTag.MODBUS_STEP25:
                case NCConfigTag.MODBUS_STEP26:
                case NCConfigTag.MODBUS_STEP27:
                case NCConfigTag.MODBUS_STEP28:
                case NCConfigTag.MODBUS_STEP29:
                case NCConfigTag.MODBUS_STEP30:
                case NCConfigTag.MODBUS_STEP31:
                case NCConfigTag.MODBUS_STEP32:
                case NCConfigTag.MODBUS_STEP33:
                case NCConfigTag.MODBUS_STEP34:
                    return 6;
                case NCConfigTag.NAME:
                    return 10;
                default:
                    return 0;
            }
        }

        // Tag bytes under the gateway window's names.
        public const byte MODBUS_ID = (byte)NCConfigTag.MODBUS_ID;
        public const byte CHECKIN_SENT = (byte)NCConfigTag.CHECKIN_SENT;
        public const byte CHECKIN_STICK = (byte)NCConfigTag.CHECKIN_STICK;
        public const byte SET_NAME = (byte)NCConfigTag.NAME;
        public const byte SET_MODE = (byte)NCConfigTag.RADIO_MODE_SENT;
        public const byte SENSOR_ON_A = (byte)NCConfigTag.SENSOR_ON_A;
        public const byte SENSOR_ON_B = (byte)NCConfigTag.SENSOR_ON_B;
        public const byte SET_SENSOR_PWR_MODE = (byte)NCConfigTag.SENSOR_PWR_MODE;
        public const byte SET_ISCALE_B = (byte)NCConfigTag.SCALE_TYPE_B;
        public const byte SET_STATE_CHANGE_CHECKIN = (byte)NCConfigTag.STATE_CHANGE_CHECKIN;
        public const byte SENSOR_ALARM_HIGH = (byte)NCConfigTag.SENSOR_ALARM_HIGH;
        public const byte SENSOR_ALARM_LOW = (byte)NCConfigTag.SENSOR_ALARM_LOW;
        public const byte SET_ALARM_INTERVAL = (byte)NCConfigTag.ALARM_INTERVAL;
        public const byte ALARM_SOURCE = (byte)NCConfigTag.ALARM_SOURCE;

        /// <summary>Parameter bytes under the node checker's names.</summary>
        public enum CIParam : byte
        {
            CHECKIN_INTERVAL = (byte)NCConfigTag.CHECKIN_STICK,
            RELAY_CH1_MODE = (byte)NCConfigTag.CHANNEL1_MODE,
            RELAY_CH1_STATE = (byte)NCConfigTag.RELAY1_STATUS,
            RELAY_CH2_STATE = (byte)NCConfigTag.RELAY2_STATUS,
            RELAY_CH2_MODE = (byte)NCConfigTag.CHANNEL2_MODE
        }

        public enum pamrameters : byte
        {
            CHECKIN_INTERVAL = (byte)NCConfigTag.PROGRAM_SAMPLECOUNT
        }

        /// <summary>Ids of the node checker's parameter-set frame.</summary>
        public enum ota_param_set : byte
        {
            OTA_PARAM_SET_PARAM_LO = (byte)NCConfigTag.SENSOR_ALARM_LOW,
            OTA_PARAM_SET_PARAM_HI = (byte)NCConfigTag.SENSOR_ALARM_HIGH,
            OTA_PARAM_SET_SAMPLE_PERIOD_1_2 = (byte)NCConfigTag.PROGRAM_SAMPLECOUNT,
            OTA_PARAM_SET_SCALE_LOW = (byte)NCConfigTag.SENSOR_SCALE2_LOW,
            OTA_PARAM_SET_SCALE_HIGH = (byte)NCConfigTag.SENSOR_SCALE2_HIGH,
            OTA_PARAM_SET_SCALE_OFFSET = (byte)NCConfigTag.SENSOR_SCALE2_OFFSET
        }

        public enum ota_reporting_interval : byte
        {
            OTA_REPORTING_INTERVAL_IES_SESSION_DURATION = (byte)NCConfigTag.CHECKIN_SENT
        }

        /// <summary>Length of the node name field.</summary>
        public const int cNCCONFIG_TAG_NAME_LEN = 10;
        /// <summary>Name tag plus the name field.</summary>
        public const int cNAME_CONFIG_DATA_LEN = 1 + cNCCONFIG_TAG_NAME_LEN;
        /// <summary>Alarm low, alarm high (tag + float each), sample count (tag + 2) and
        /// check-in seconds (tag + 2).</summary>
        public const int cALARM_CONFIG_DATA_LEN = 16;
        /// <summary>Scale low, high and offset, tag + float each.</summary>
        public const int cSCALE_CONFIG_DATA_LEN = 15;
        #endregion

        #region Values
        /// <summary>Channel byte of the zero and sensor commands.</summary>
        public enum NCconfigChannel : byte
        {
            CH_A = 1,
            CH_B = 2
        }

        /// <summary>Signal type byte of the zero command: 4 = 4-20 mA and 1 = 1-5 V, as the scale
        /// type codes.</summary>
        public enum NCConfigMode : byte
        {
            CURRENT_4_20_MA = 4,
            VOLTAGE_1_5_V = 1,
            READ_CURRENT_4_20_MA = 5,
            READ_VOLTAGE_1_5_V = 6,
            RESET = 7
        }

        public enum sensorpower : byte
        {
            POWER_OFF = 0,
            POWER_ON = 1
        }

        public enum relay : byte
        {
            DESELECT = 0,
            SELECT = 1
        }

        public enum CPConfig : byte
        {
            COMM_TYPE = 0
        }

        /// <summary>Sentinel parameter bytes: the last byte of the Sentinel Modbus ID frame, and the
        /// check-in seconds tag.</summary>
        public enum SentinelParameter : byte
        {
            MODBUS_4_AA = 0,
            MODBUS_2_V = 1,
            CHECKIN_INTERVAL_SECONDS = (byte)NCConfigTag.CHECKIN_SENT
        }

        /// <summary>Radio mode values: 0 sleeps between check-ins, 3 stays awake.</summary>
        public enum NCConfigRadioMode : byte
        {
            RADIO_SLEEPING = 0,
            RADIO_NONREPEATER = 3
        }

        /// <summary>Check-in interval codes, the item order of the check-in lists.</summary>
        public enum CHECKIN_INTERVALS
        {
            ONE_MINUTE = 0,
            TWO_MINUTES = 1,
            FOUR_POINT_FIVE_MINUTES = 2,
            TEN_MINUTES = 3,
            THIRTY_MINUTES = 4,
            ONE_HOUR = 5,
            FIVE_SECONDS = 6,
            FIFTEEN_SECONDS = 7,
            END_INTERVALS = 8
        }

        /// <summary>Device type ids reported by a node; equal to frmMain.DevType where both name
        /// one device.</summary>
        public enum NCConfigDevID : byte
        {
            KINGFISHER_HART = (byte)frmMain.DevType.KINGFISHER_HART,
            SENTINEL_420 = (byte)frmMain.DevType.SENTINEL_420,
            SENTINEL_420_WELLCAP = (byte)frmMain.DevType.SENTINEL_420_WELLCAP,
            EAGLE_HART = 32,
            SENTINEL_HART = (byte)frmMain.DevType.SENTINEL_HART
        }

        /// <summary>Device type ids of the arbitrator nodes; 37 and 38 are the dual-channel ones.</summary>
        public static class sfm_device
        {
            public enum sfmdevtype : byte
            {
                PATarb = 36,
                IAOarb = 37,
                IIOarb = 38,
                TILTarb = 39
            }
        }

        public const float cCHEM_INJ_MIN_SPEC_GRAV = 0.100f;
        public const float cCHEM_INJ_MAX_SPEC_GRAV = 2.000f;
        public const string cCHEM_INJ_SPEC_GRAV_STRING_FORMAT = "0.000";
        public const string cSUCCESS_MESSAGE = "Success";
        #endregion
    }
}
