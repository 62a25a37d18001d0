namespace SyreMex
{
    /// <summary>
    /// Conversions between a 4-20 mA or 1-5 V signal and the engineering units of its scale,
    /// where lo is the value at 4 mA / 1 V and hi the value at 20 mA / 5 V.
    /// </summary>
    public static class Scaling
    {
        public static decimal convert_mA_to_units(decimal mA, decimal lo, decimal hi)
        {
            return lo + (mA - 4m) * (hi - lo) / 16m;
        }

        public static decimal convert_V_to_units(decimal volts, decimal lo, decimal hi)
        {
            return lo + (volts - 1m) * (hi - lo) / 4m;
        }

        public static decimal scale_units_to_4to20mA(decimal units, decimal lo, decimal hi)
        {
            return 4m + (units - lo) * 16m / (hi - lo);
        }

        public static decimal scale_units_to_1to5V(decimal units, decimal lo, decimal hi)
        {
            return 1m + (units - lo) * 4m / (hi - lo);
        }
    }
}
