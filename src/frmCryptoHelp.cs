using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Shows the encryption help text (Properties.Resources.CryptoHelp). The text is written as
    /// HTML: its own line ends are not breaks, its line breaks become new lines in the text box.
    /// </summary>
    public partial class frmCryptoHelp : Form, IToolkitForm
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

        public frmCryptoHelp()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            tbHelp.Text = Properties.Resources.CryptoHelp.Replace("\r", "").Replace("\n", "").Replace("<br>", Environment.NewLine);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
