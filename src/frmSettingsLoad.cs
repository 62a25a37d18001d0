using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Loads a device window's settings from an XML file. The window lists its setting groups
    /// (SetAvailableSettings) and gives itself as the target of the "Primary Settings" group
    /// (EnablePrimarySettings). The groups become selectable once a file whose settings type is
    /// one of the accepted types is chosen. Load runs the window's importSettings with this
    /// dialog's progress bar; offline means the window only fills its controls and sends nothing.
    /// </summary>
    public partial class frmSettingsLoad : Form, IToolkitForm
    {
        // Each checked group gets this much of the progress bar.
        private const int STEP = 100;

        private ImportExport_PrimarySettings primarySettings;
        private string[] acceptedTypes;
        private bool offline;

        #region IToolkitForm Overlay
        Icon IToolkitForm.Icon
        {
            get { return base.Icon; }
            set { base.Icon = value; }
        }
        string IToolkitForm.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion

        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }
        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        public frmSettingsLoad(string[] acceptedTypes, bool offline)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.acceptedTypes = acceptedTypes;
            this.offline = offline;
            lblOffline.Visible = offline;
        }

        /// <summary>
        /// The file read by Load; the Browse button sets it from the file dialog.
        /// </summary>
        public string FileName
        {
            get { return tbFileName.Text; }
            set { tbFileName.Text = value; }
        }

        #region Setting groups
        public void EnablePrimarySettings(ImportExport_PrimarySettings target)
        {
            primarySettings = target;
        }

        public void SetAvailableSettings(string[] settings)
        {
            clbSettings.Items.Clear();
            clbSettings.Items.AddRange(settings);
        }

        public void EnableAllAvailableSettings()
        {
            clbSettings.Enabled = true;
        }

        public void SetAllItemsChecked(bool isChecked)
        {
            for (int i = 0; i < clbSettings.Items.Count; i++)
            {
                clbSettings.SetItemChecked(i, isChecked);
            }
        }
        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                FileName = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// A chosen file is accepted when it reads as XML and its settings type is one this
        /// window takes; then every group is offered, checked.
        /// </summary>
        private void tbFileName_TextChanged(object sender, EventArgs e)
        {
            XMLSettings xml_Settings = new XMLSettings();
            if (xml_Settings.loadFromFile(FileName)
                && Array.IndexOf(acceptedTypes, xml_Settings.findElementGetAttribute("settings", "type")) >= 0)
            {
                EnableAllAvailableSettings();
                SetAllItemsChecked(true);
                btnLoad.Enabled = true;
                lblStatus.Text = "";
            }
            else
            {
                SetAllItemsChecked(false);
                clbSettings.Enabled = btnLoad.Enabled = false;
                lblStatus.Text = "Not a settings file for this device.";
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            btnLoad.Enabled = btnBrowse.Enabled = clbSettings.Enabled = false;
            lblStatus.Text = "Loading...";
            progressBar.Value = 0;
            progressBar.Maximum = STEP * clbSettings.CheckedItems.Count;

            bool success = false;
            if (null != primarySettings && clbSettings.CheckedItems.Contains(frmSettingsSave.PRIMARY_SETTINGS))
            {
                success = primarySettings.importSettings(FileName, STEP, progressBar, offline);
            }

            btnLoad.Enabled = btnBrowse.Enabled = clbSettings.Enabled = true;
            if (success)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                lblStatus.Text = "Failed: the settings were not loaded.";
            }
        }
    }
}
