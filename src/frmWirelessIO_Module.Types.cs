/*
 * Declares the types that the wireless I/O module window shares across its partial files: command
 * codes, unit mode, report channels, explicit IToolkitForm members and private delegate types. A
 * WIOMCommand is held in curCommand while a command line is sent, so the reply parser knows which
 * reply it awaits. setValue resets curCommand to NONE when a send times out. StringDelegate is the
 * shape the reader thread uses to pass each received line to StringParser.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;


namespace SyreMex
{
    #region wireless switchboard iom calss
    public partial class frmWirelessIO_Module : Form, IToolkitForm, ImportExport_PrimarySettings, ImportExport_MIOM
    {
        /// <summary>
        /// Members take implicit values counting up from NONE = 0.
        /// </summary>
        public enum WIOMCommand
        {
            /// <summary>
            /// NONE is the idle value: curCommand starts at it and returns to it after a failed
            /// setting.
            /// </summary>
            NONE = 0,
            ABORT,
            RETURN,
            CHECKIN,
            PROGRAM_LIST,
            PROGRAM_ID,
            CHECKIN_INTERVAL,
            STATECHANGE,
            STATELATCH,
            INFO,
            DEVNAME,
            RADIO,
            RADIO_SHOW,
            RADIO_NETWORK,
            RADIO_GROUP,
            RADIO_CORPID,
            RADIO_KEY,
            RADIO_CAL,
            RADIO_POWER,
            SCALE,
            SCALE_SHOW_ALL,
            SCALE_ADJ,
            SCALE_ADJ_SHOW_ALL,
            PROGRAM_RELAY,
            PROGRAM_COUNTCLR,
            PROGRAM_DEBOUNCE,
            PROGRAM_COMMFAIL,
            PROGRAM_MESGFAIL,
            PROGRAM_FAILMASK,
            SENSOR_ZERO,
            SENSOR_ZERO_SHOW,
            SENSOR_ZERO_RESET,
            /// <summary>
            /// setao_Click pairs AO0 to AO3 with boxes ao0 to ao3, sending "ao n uA" for channel n.
            /// </summary>
            AO0,
            AO1,
            AO2,
            AO3,
            AO_FAIL,
            REBOOT,
            THRESHOLD
        };

        public enum WIOMMode    // WIOM unit mode: simple node or gateway unit
        {
            MODE_NODE = 0,
            MODE_GATEWAY,
        }

        /// <summary>
        /// Values run from 0 (AI1uA) to 22 (BATT_VOLTAGE) in declaration order; moving an item
        /// renumbers every item after it.
        /// </summary>
        public enum reportListItems
        {
            AI1uA = 0,
            AI2uA,
            AI3uA,
            AI4uA,
            AI1mV,
            AI2mV,
            AI3mV,
            AI4mV,
            /// <summary>
            /// These names number the outputs from 1, while the AO0 to AO3 commands number them
            /// from 0.
            /// </summary>
            AO1uA,
            AO2uA,
            AO3uA,
            AO4uA,
            DI1,
            DI2,
            R1,
            R2,
            DI1AvgFreq,
            DI1InstFreq,
            DI1Counts,
            DI2AvgFreq,
            DI2InstFreq,
            DI2Counts,
            BATT_VOLTAGE
        }

        /// <summary>
        /// These explicit interface members forward to the Form's own Icon and Name.
        /// </summary>
        System.Drawing.Icon IToolkitForm.Icon
        {
            get { return this.Icon; }
            set { this.Icon = value; }
        }
        string IToolkitForm.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }


        #region delegates

        private delegate void BoolDelegate(bool success);

        private delegate void ByteBufferDelegate(byte[] data);

        /// <summary>
        /// SerialReader hands StringParser, in this form, to SerialLink.ReadLines together with the
        /// form itself.
        /// </summary>
        private delegate void StringDelegate(string msg);

        private delegate bool VoidDelegate();

        #endregion    // delegates


    }

	#endregion    // wireless wiom class
}
