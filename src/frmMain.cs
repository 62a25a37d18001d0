using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The toolkit's main window: lists the products and opens the utility window of the one chosen.
    /// </summary>
    public partial class frmMain : Form
    {
        private Form openUtility;

        public frmMain()
        {
            InitializeComponent();
            this.Text = ToolkitLocale.ToolkitName;
            this.Icon = ToolkitLocale.ToolkitIcon;
            showLegacyToolStripMenuItem.Checked = Properties.Settings.Default.frmMain_showLegacy;
            fillProductList();
        }

        #region Product list
        /// <summary>
        /// Lists ProductList, followed by LegacyProductList when the legacy setting is on.
        /// </summary>
        private void fillProductList()
        {
            List<string> rows = new List<string>(ToolkitLocale.ProductList);
            if (Properties.Settings.Default.frmMain_showLegacy)
            {
                rows.AddRange(ToolkitLocale.LegacyProductList);
            }
            lbProducts.Items.Clear();
            lbProducts.Items.AddRange(rows.ToArray());
        }

        /// <summary>
        /// Headings start with "---" and spacers are empty: neither is a product.
        /// </summary>
        private static bool isProductRow(string row)
        {
            return !string.IsNullOrEmpty(row) && !row.StartsWith("---");
        }

        /// <summary>
        /// Opens the utility window of a product row and returns it, or null when the row opens nothing.
        /// </summary>
        public Form OpenProduct(string row)
        {
            if (!isProductRow(row))
            {
                return null;
            }
            Form utility = createUtility(row);
            if (utility == null)
            {
                MessageBox.Show(ToolkitLocale.ToolkitName + " has no utility window for \"" + row + "\".", row, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            if (!Properties.Settings.Default.frmMain_AllowMultipleUtilities && openUtility != null && !openUtility.IsDisposed)
            {
                openUtility.Close();
            }
            openUtility = utility;
            utility.Show();
            return utility;
        }

        /// <summary>
        /// Creates the utility window for a product row; null where this program has none.
        /// </summary>
        private Form createUtility(string row)
        {
            switch (row)
            {
                default:
                    return null;
            }
        }
        #endregion

        #region Event handlers
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenProduct(lbProducts.SelectedItem as string);
        }

        private void lbProducts_DoubleClick(object sender, EventArgs e)
        {
            OpenProduct(lbProducts.SelectedItem as string);
        }

        private void showLegacyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.frmMain_showLegacy = !Properties.Settings.Default.frmMain_showLegacy;
            Properties.Settings.Default.Save();
            showLegacyToolStripMenuItem.Checked = Properties.Settings.Default.frmMain_showLegacy;
            fillProductList();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Members the utility windows use
        #endregion
    }
}
