using System.IO.Ports;

namespace SyreMex
{
    /// <summary>
    /// Stand-in for the serial radio firmware loader (see frmNodeLoad, whose dialog it shows): it
    /// lists the radio firmware files found for the firmware ID and flashes nothing. The fourth
    /// argument ("" from the Mini-A window) has no use that the callers show, so it is not kept.
    /// </summary>
    public class frmRadioLoad : frmNodeLoad
    {
        public frmRadioLoad(SerialPort port, string fwId, string firmwareDir, string option) : base(port, fwId, firmwareDir)
        {
            this.Text = "Upgrade Radio Firmware";
        }
    }
}
