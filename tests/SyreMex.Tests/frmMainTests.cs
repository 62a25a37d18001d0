/*
 * Checks the main window's title and product list, and that the private legacy menu handler turns
 * the saved frmMain_showLegacy setting on and appends the legacy products after the normal ones.
 * It also checks that OpenProduct returns null for a heading or blank row and for a product with
 * no utility window. Test parallelization is turned off for the whole assembly, so tests that
 * share the saved settings and open windows run one at a time.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyreMex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyreMex.Tests
{
    public class frmMainTests
    {
        /// <summary>
        /// Controls.Find searches every nested control. Indexing [0] throws when no lbProducts
        /// exists, and the Cast throws if any item is not a string.
        /// </summary>
        static string[] Rows(frmMain main)
        {
            ListBox list = (ListBox)main.Controls.Find("lbProducts", true)[0];
            return list.Items.Cast<string>().ToArray();
        }

        [Fact]
        public void ListsProductsAndLegacyProductsWhenTheSettingIsOn()
        {
            // The current value is kept and then forced to false, so the first list has no legacy
            // rows whatever an earlier run saved. The finally block restores the value and saves
            // it.
            bool saved = Properties.Settings.Default.frmMain_showLegacy;
            try
            {
                Properties.Settings.Default.frmMain_showLegacy = false;
                using (frmMain main = new frmMain())
                {
                    Assert.Equal(ToolkitLocale.ToolkitName, main.Text);
                    Assert.Equal(ToolkitLocale.ProductList, Rows(main));
                    // The handler is private, so it is found by reflection and invoked with a null
                    // sender and null event args.
                    main.GetType().GetMethod("showLegacyToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
                    Assert.True(Properties.Settings.Default.frmMain_showLegacy);
                    Assert.Equal(ToolkitLocale.ProductList.Concat(ToolkitLocale.LegacyProductList), Rows(main));
                }
            }
            finally
            {
                Properties.Settings.Default.frmMain_showLegacy = saved;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void HeadingsAndSpacersOpenNothing()
        {
            using (frmMain main = new frmMain())
            {
                Assert.Null(main.OpenProduct("--- Gateway Products ---"));
                Assert.Null(main.OpenProduct(""));
            }
        }

        [Fact]
        public void ARowWithoutAUtilityWindowSaysSo()
        {
            using (frmMain main = new frmMain())
            using (Dialogs dialogs = Ui.Dialogs())
            {
                Assert.Null(main.OpenProduct("A2 - SDI-12"));
                Assert.Equal(ToolkitLocale.ToolkitName + " has no utility window for \"A2 - SDI-12\".", dialogs.Last);
            }
        }
    }
}
