using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// A window whose primary settings the settings load/save dialogs read from and write to a file.
    /// </summary>
    public interface ImportExport_PrimarySettings
    {
        frmSettingsLoad loadSettings { get; set; }
        frmSettingsSave saveSettings { get; set; }
        bool importSettings(string path, int step, ProgressBar bar, bool offline);
        bool exportSettings(string path, int step, ProgressBar bar, bool offline);
    }
}
