using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Stand-in for the serial firmware loader, which takes over the window's port (the window
    /// stops its reader first) and flashes a firmware file from the firmware folder. The loader's
    /// protocol is not part of this program's files, so this dialog flashes nothing: it lists the
    /// firmware files found for the firmware ID in the folder and says that loading is not
    /// available. frmRadioLoad and frmNodeFileManager show the same list.
    /// </summary>
    public partial class frmNodeLoad : Form, IToolkitForm
    {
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

        protected frmNodeLoad()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
        }

        public frmNodeLoad(SerialPort port, string fwId, string firmwareDir) : this()
        {
            ListFirmware(fwId, firmwareDir);
        }

        /// <summary>
        /// Lists the files in firmwareDir named fwId followed by a version (e.g. LinkScout_1.02.bin).
        /// </summary>
        protected void ListFirmware(string fwId, string firmwareDir)
        {
            lstFirmware.Items.Clear();
            foreach (string file in Directory.GetFiles(firmwareDir, fwId + "*"))
            {
                lstFirmware.Items.Add(Path.GetFileName(file));
            }
            lblFolder.Text = lstFirmware.Items.Count + " " + fwId + " firmware file(s) in " + firmwareDir + ":";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
