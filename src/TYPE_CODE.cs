namespace SyreMex
{
    /// <summary>
    /// Data type of one Modbus holding register row. The names are written to and read back from
    /// .regedit files, one per register. NULL marks the hidden second half of a 32-bit pair.
    /// </summary>
    public enum TYPE_CODE
    {
        NULL,
        UINT16,
        INT16,
        UINT32,
        INT32,
        FLOAT32,
        UINT32_ENRON,
        INT32_ENRON,
        FLOAT32_ENRON
    }
}
