namespace SyreMex
{
    /// <summary>
    /// Marks the chemical injection controller windows whose settings can be moved between controllers.
    /// </summary>
    public interface ImportExport_ChemInj
    {
    }
}
