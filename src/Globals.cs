using System;

namespace SyreMex
{
    /// <summary>
    /// Constants the Link Scout window uses by their plain names.
    /// </summary>
    public static class Globals
    {
        /// <summary>Stored when a reported number cannot be read.</summary>
        public const UInt32 unknown_uint = UInt32.MaxValue;

        /// <summary>Sub-item (column) of a register row that holds the value.</summary>
        public const int ValueString = 2;
    }
}

namespace SyreMex.Helpers
{
    /// <summary>Rows of the Link Scout configuration list.</summary>
    public enum LINKSCOUT_CONFIG_ITEMS
    {
        CONFIG_DEVICE,
        CONFIG_FIRMWARE,
        CONFIG_RADIO,
        CONFIG_ADDRESS
    }

    /// <summary>
    /// Rows of one HART device's block in the Link Scout register list;
    /// NUM_HART_DEVICE_REGISTERS is the number of rows in a block.
    /// </summary>
    public enum CMDSD_REGISTERS
    {
        MANUFACTURER_ID,
        DEVICE_TYPE,
        DEVICE_ID,
        COMM_LINK_STATUS,
        FIELD_DEVICE_STATUS,
        PRIMARY_VARIABLE,
        PV_UNITS,
        SECONDARY_VARIABLE,
        SV_UNITS,
        TERTIARY_VARIABLE,
        TV_UNITS,
        QUATERNARY_VARIABLE,
        QV_UNITS,
        NUM_HART_DEVICE_REGISTERS
    }

    /// <summary>Slots of HARTDevice.addVariable.</summary>
    public enum FIELD_DEVICE_VARS
    {
        PRIMARY_VARIABLE,
        SECONDARY_VARIABLE,
        TERTIARY_VARIABLE,
        QUATERNARY_VARIABLE
    }
}
