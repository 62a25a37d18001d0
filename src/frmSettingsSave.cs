using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Saves a device window's settings to an XML file. The window lists its setting groups
    /// (SetAvailableSettings), enables and checks them, and gives itself as the source of the
    /// "Primary Settings" group (EnablePrimarySettings). Save runs the window's exportSettings
    /// with this dialog's progress bar; offline means the window writes the values it shows
    /// without reading the device first.
    /// </summary>
    public partial class frmSettingsSave : Form, IToolkitForm
    {
        public const string PRIMARY_SETTINGS = "Primary Settings";
        // Each checked group gets this much of the progress bar.
        private const int STEP = 100;

        private ImportExport_PrimarySettings primarySettings;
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

        public frmSettingsSave(string settingsType, bool offline)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.offline = offline;
            saveFileDialog.FileName = settingsType + ".xml";
            lblOffline.Visible = offline;
        }

        /// <summary>
        /// The file written by Save; the Browse button sets it from the file dialog.
        /// </summary>
        public string FileName
        {
            get { return tbFileName.Text; }
            set { tbFileName.Text = value; }
        }

        #region Setting groups
        public void EnablePrimarySettings(ImportExport_PrimarySettings source)
        {
            primarySettings = source;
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
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                FileName = saveFileDialog.FileName;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(FileName))
            {
                lblStatus.Text = "Choose a file to save to.";
                return;
            }

            btnSave.Enabled = btnBrowse.Enabled = clbSettings.Enabled = false;
            lblStatus.Text = "Saving...";
            progressBar.Value = 0;
            progressBar.Maximum = STEP * clbSettings.CheckedItems.Count;

            bool success = false;
            if (null != primarySettings && clbSettings.CheckedItems.Contains(PRIMARY_SETTINGS))
            {
                success = primarySettings.exportSettings(FileName, STEP, progressBar, offline);
            }

            btnSave.Enabled = btnBrowse.Enabled = clbSettings.Enabled = true;
            if (success)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                lblStatus.Text = "Failed: the settings were not saved.";
            }
        }
    }
}
