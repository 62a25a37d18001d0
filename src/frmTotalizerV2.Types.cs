/*
 * Forwards the IToolkitForm Icon and Name members to the form's own base properties, and declares
 * the nested enums and delegate used by the totalizer form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace SyreMex {
    public partial class frmTotalizerV2 : Form , IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort {
        #region IToolkitForm Overlay
        Icon IToolkitForm.Icon {
            get { return base.Icon; }
            set { base.Icon = value; }
        }
        string IToolkitForm.Name {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion

        /// <summary>
        /// Values run from 0 to 12 in declaration order with only the first set explicitly, so
        /// inserting or moving a member shifts every later value.
        /// </summary>
        public enum MB_REGISTERS {
            VOLUME_UNITS = 0,
            KFACTOR_UNITS,
            TIMEBASE_UNITS,
            TOTAL_VOLUME,
            PREVIOUS_VOLUME,
            CURRENT_VOLUME,
            AVG_FLOWRATE,
            INSTANT_FLOWRATE,
            KFACTOR,
            RESETTABLE_VOLUME,
            THIS_MONTHS_VOLUME,
            LOW_BATTERY,
            BATTERY
        }

        private delegate void StringDelegate(String msg);

        /// <summary>
        /// Numbering also comes from declaration order, and it does not line up with MB_REGISTERS:
        /// VOLUME_UNITS is 9 here but 0 there, so values can't be cast from one enum to the other.
        /// </summary>
        public enum TOTALIZER_V2_OTA_CONFIG {
            MAINBOARD_VER,
            RADIO_VER,
            RADIO_ADDR,
            CORP_ID,
            RADIO_NETWORK,
            RADIO_GROUP,
            CHECKIN_INT,
            MODBUS_ID,
            NODE_NAME,
            VOLUME_UNITS,
            KFACTOR_UNITS,
            TIMEBASE_UNITS,
            TOTAL_VOLUME,
            YESTERDAYS__VOLUME,
            TODAYS_VOLUME,
            AVG_FLOW_RATE,
            INSTANT_FLOW_RATE,
            KFACTOR,
            BATTERY
        }
    }
}
