namespace SyreMex
{
    /// <summary>
    /// Base in which a register's address or value is shown.
    /// </summary>
    public enum DISPLAY_FORMAT
    {
        HEXADECIMAL,
        DECIMAL
    }
}
