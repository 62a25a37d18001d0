namespace SyreMex
{
    /// <summary>
    /// Marks the I/O module windows whose settings can be moved between modules.
    /// </summary>
    public interface ImportExport_MIOM
    {
    }
}
