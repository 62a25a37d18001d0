namespace SyreMex
{
    /// <summary>
    /// The console command frmChemInj is waiting on: mbcommand sets it and sends the command, and
    /// the window's reply parser sets it back to NONE when the reply is complete or ABORT when the
    /// controller refused it. Members are numbered in the order the window first names them.
    /// </summary>
    public enum CICommand
    {
        NONE = 0,
        ABORT,
        INFO,
        PROGRAM_LIST,
        DEVNAME,
        RADIO_SHOW,
        CHECKIN_INTERVAL,
        CLOCK,
        CIC_SHOW,
        RADIO,
        RADIO_CAL,
        RADIO_POWER,
        RADIO_NETWORK,
        RADIO_GROUP,
        PROGRAM_ID,
        PROGRAM_BAUD,
        PROGRAM_UART
    }
}
