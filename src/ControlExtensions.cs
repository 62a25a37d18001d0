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
    }
}
