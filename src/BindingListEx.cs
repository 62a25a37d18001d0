using System.ComponentModel;

namespace SyreMex
{
    /// <summary>
    /// The register editor's row list, bound to its grid. A BindingList raises the change
    /// notifications and allows the removal that clearing the bound grid's rows needs.
    /// </summary>
    public class BindingListEx<T> : BindingList<T>
    {
    }
}
