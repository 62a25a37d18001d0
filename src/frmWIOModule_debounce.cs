using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Debounce times of the two digital inputs, for a Wireless-IO Module or a Mini-A parent.
    /// The parent's reply parser fills the boxes; Write sends "program debounce a,b".
    /// </summary>
    public partial class frmWIOModule_debounce : Form, IToolkitForm
    {
        #region interface

        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }

        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        #endregion   // interface

        #region ctor

        /// <summary>
        /// Exactly one of parentForm and parentFormWIOM_MINIA is set.
        /// </summary>
        private frmWirelessIO_Module parentForm;
        private frmWIOModule_MiniA parentFormWIOM_MINIA;

        /// <summary>
        /// The boxes by input, index 0 is DI1.
        /// </summary>
        public TextBox[] debounce_Values;

        public frmWIOModule_debounce(frmWirelessIO_Module theParent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            parentForm = theParent;
            debounce_Values = new TextBox[] { debounce0, debounce1 };
        }

        public frmWIOModule_debounce(frmWIOModule_MiniA theParent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            parentFormWIOM_MINIA = theParent;
            debounce_Values = new TextBox[] { debounce0, debounce1 };
        }

        #endregion    // ctor

        /// <summary>
        /// Sends both times. For the Mini-A the boxes are first read into its check-in data, which
        /// limits each to 0-1000 ms. Returns true when the module confirmed the values.
        /// </summary>
        public bool writeDebounce()
        {
            bool bSuccess;
            if (null != parentFormWIOM_MINIA)
            {
                parentFormWIOM_MINIA.readDebounceData();
                bSuccess = parentFormWIOM_MINIA.mbcommand(frmWIOModule_MiniA.WIOMCommand.PROGRAM_DEBOUNCE, "program debounce " + debounce0.Text + "," + debounce1.Text, 5);
                if (!bSuccess)
                {
                    parentFormWIOM_MINIA.curCommand = frmWIOModule_MiniA.WIOMCommand.NONE;
                }
            }
            else
            {
                bSuccess = parentForm.mbcommand(frmWirelessIO_Module.WIOMCommand.PROGRAM_DEBOUNCE, "program debounce " + debounce0.Text + "," + debounce1.Text, 5);
                if (!bSuccess)
                {
                    parentForm.curCommand = frmWirelessIO_Module.WIOMCommand.NONE;
                }
            }
            lblstatus.Text = bSuccess ? "Success" : "Timed out writing debounce values";
            return bSuccess;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            writeDebounce();
        }
    }
}
