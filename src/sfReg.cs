/*
 * Keeps the register data types as shared static fields, each an mbtype pairing a TYPE_CODE with
 * its display label, so other code can refer to one of these eight objects.
 */
namespace SyreMex
{
    /// <summary>
    /// The register data types, one instance each.
    /// </summary>
    public static class sfReg
    {
        /// <summary>
        /// Each is built once, when the type is initialized, and readonly keeps these references
        /// from being replaced.
        /// </summary>
        public static readonly mbtype t16bit_uint = new mbtype(TYPE_CODE.UINT16, "16bit UINT");
        public static readonly mbtype t16bit_int = new mbtype(TYPE_CODE.INT16, "16bit INT");
        public static readonly mbtype t32bit_uint = new mbtype(TYPE_CODE.UINT32, "32bit UINT");
        public static readonly mbtype t32bit_int = new mbtype(TYPE_CODE.INT32, "32bit INT");
        public static readonly mbtype t32bit_float = new mbtype(TYPE_CODE.FLOAT32, "32bit FLOAT");
        public static readonly mbtype t32bit_uint_enron = new mbtype(TYPE_CODE.UINT32_ENRON, "32bit UINT (Enron)");
        public static readonly mbtype t32bit_int_enron = new mbtype(TYPE_CODE.INT32_ENRON, "32bit INT (Enron)");
        public static readonly mbtype t32bit_float_enron = new mbtype(TYPE_CODE.FLOAT32_ENRON, "32bit FLOAT (Enron)");
    }
}
