namespace SyreMex
{
    public partial class frmSentinel
    {
        /// <summary>
        /// The Sentinel kinds this window tells apart, set from the device's "Device Name" reply.
        /// </summary>
        public enum SentinelType
        {
            ANALOG_1_5V,
            ANALOG_4_20mA,
            DIGITAL,
            HART,
            MODBUS_2DI,
            TURBINE_METER
        }
    }
}
