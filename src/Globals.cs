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
    /// Rows of one HART device's block in the Link Scout register list, in the order
    /// frmLinkScout.GenerateRegisterlist builds them after the loop current row 0;
    /// NUM_HART_DEVICE_REGISTERS is the number of rows in a block. COMM_LINK_STATUS is the
    /// block's "Status Register" row.
    /// </summary>
    public enum CMDSD_REGISTERS
    {
        MANUFACTURER_ID = 1,
        DEVICE_TYPE = 2,
        DEVICE_ID = 3,
        FIELD_DEVICE_STATUS = 4,
        PV_UNITS = 5,
        SV_UNITS = 6,
        TV_UNITS = 7,
        QV_UNITS = 8,
        PRIMARY_VARIABLE = 9,
        SECONDARY_VARIABLE = 10,
        TERTIARY_VARIABLE = 11,
        QUATERNARY_VARIABLE = 12,
        COMM_LINK_STATUS = 13,
        NUM_HART_DEVICE_REGISTERS = 13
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
