using System.Reflection;
using System.Windows.Forms;

namespace SyreMex
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Sets a control's protected DoubleBuffered property, to stop a busy list or grid from
        /// flickering while it is refreshed.
        /// </summary>
        public static void DoubleBuffered(this Control control, bool enable)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, enable, null);
        }

        /// <summary>
        /// Shows a text in an editable list box and selects the entry of that text, or none, so
        /// what is shown is what a Set sends (Mono rewrites neither the text on the same index nor
        /// the index on a text that is no entry).
        /// </summary>
        public static void ShowChoice(this ComboBox box, string text)
        {
            box.SelectedIndex = box.Items.IndexOf(text);
            box.Text = text;
        }
    }
}
