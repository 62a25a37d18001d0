using System;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmSentinel : System.Windows.Forms.Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort
    {
        /// <summary>
        /// The HART sensor power and address window reads the port itself, so this window's reader
        /// stops while it is open.
        /// </summary>
        partial void openSensorPowerHART()
        {
            if (!serialPort.IsOpen)
            {
                return;
            }
            serialReaderEnabled = false;
            reader.Join();
            using (frmSensorPowerHART sensorpower = new frmSensorPowerHART(serialPort, debug, SENTINELlog, alwaysOn, false, extendedFind_supported))
            {
                sensorpower.ShowDialog(this);
            }
            serialReaderEnabled = true;
            reader = new Thread(new ThreadStart(SerialReader));
            reader.IsBackground = true;
            reader.Start();
        }
    }
}
