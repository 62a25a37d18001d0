using System.IO.Ports;

namespace SyreMex
{
    /// <summary>
    /// The serial radio firmware loader: frmNodeLoad's transfer with the start line
    /// "load radio &lt;file&gt; &lt;size&gt;". The fourth argument ("" from the Mini-A window) has no
    /// use that the callers show, so it is not kept.
    /// </summary>
    public class frmRadioLoad : frmNodeLoad
    {
        public frmRadioLoad(SerialPort port, string fwId, string firmwareDir, string option) : base(port, fwId, firmwareDir, "radio")
        {
            this.Text = "Upgrade Radio Firmware";
        }
    }
}
