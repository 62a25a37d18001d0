using System;
using System.Threading;
using System.Windows.Forms;
using VSPortLib;

namespace SyreMex
{
    public partial class frmGW_ota_config_HART
    {
        #region createVirtualCOM
        /// <summary>
        /// Makes the gateway's virtual COM port for a PC HART tool, under the next free COM name,
        /// opens it and starts VSPortReader, which passes the tool's HART frames to the node.
        /// An existing port is kept unless recreate is true. False when no port can be made.
        /// </summary>
        private bool createVirtualCOM(bool recreate)
        {
            if (theParent.vsport == null)
            {
                theParent.vsport = new VSPort();
            }
            if (recreate && theParent.vsport.IsCreated)
            {
                theParent.vsport.Delete();
            }
            if (!theParent.vsport.IsCreated)
            {
                string portName = WindowsComDB.GetNewPortName();
                if (portName == null)
                {
                    return false;
                }
                if (!theParent.vsport.Create(portName))
                {
                    MessageBox.Show("Failed to create virtual COM port " + portName + ".", "Virtual COM Port", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                theParent.vsportCOM = portName;
            }
            theParent.vsport.Open();
            if (!vsportReaderEnabled)
            {
                vsportReaderEnabled = true;
                vsport_reader = new Thread(new ThreadStart(VSPortReader));
                vsport_reader.IsBackground = true;
                vsport_reader.Start();
            }
            VSPortOpenClose(theParent.vsport.IsOpened);
            return true;
        }
        #endregion

        #region sendConfigFrame
        /// <summary>
        /// Sends one request of the child windows (state latch, debounce, network provisioning,
        /// adaptive reporting) to the node and waits for its reply; true when the node accepted it.
        /// </summary>
        public bool sendConfigFrame(byte action, sfConfig.NCConfigCommand command, byte[] payload)
        {
            seqnum++;
            packet_mask = packet_mask_target = 0;
            ota_frame txframe = new ota_frame(seqnum, sfConfig.OTA_config_command, action, payload);
            curCommand = command;
            LockButtons();
            bool success = theParent.mbcommand(frmGW.GWCommand.OTA_REQUEST, "radio ota pkt " + txframe.ToString(), sfConfig.OTA_TIMEOUT, null)
                && curCommand != sfConfig.NCConfigCommand.NAK;
            UnlockButtonsForDeviceType(lastDevType);
            return success;
        }

        /// <summary>
        /// A change a child window made goes to the gateway's configuration log and the list
        /// confirmed on close.
        /// </summary>
        public void logChange(string change)
        {
            theParent.GWConfiglog.AppendToLog("Configuration Modbus ID " + theParent.configModbusDevice + ": " + change, true);
            changeLog.Add(change);
        }
        #endregion
    }
}
