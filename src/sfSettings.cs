namespace SyreMex
{
    /// <summary>
    /// Radio settings shared by the node windows.
    /// </summary>
    public static class sfSettings
    {
        /// <summary>
        /// Radio mode labels by mode number: 0 sleeps between check-ins (duty cycle), 3 is the
        /// repeater; the Wireless-IO module reports 1 for remote and shows any other mode as local.
        /// </summary>
        public static string[] strRadioMode = { "Duty cycle (sleeping)", "Remote", "Mode 2", "Repeater", "Local" };

        /// <summary>Radio mode numbers, sent and received.</summary>
        public enum radioMode
        {
            DUTY_CYCLE = 0,
            REPEATER = 3
        }

        public const byte RADIO_MODE_DUTYCYCLE = (byte)radioMode.DUTY_CYCLE;
        public const byte RADIO_MODE_REPEATER = (byte)radioMode.REPEATER;
    }
}
