using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// What every toolkit window shows to ToolkitLocale.setup: its icon, its name and the
    /// website menu item and encryption check box it may have (null where it has none).
    /// </summary>
    public interface IToolkitForm
    {
        Icon Icon { get; set; }
        string Name { get; set; }
        ToolStripMenuItem websiteMenuStrip { get; }
        CheckBox encryptionCheckBox { get; }
    }
}
