using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The Sentinel Modbus window. Only its device-type enum is part of this program so far.
    /// </summary>
    public partial class frmSentinelMODBUS : Form
    {
        public enum SENTMB_Type
        {
        }
    }
}
