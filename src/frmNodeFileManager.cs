namespace SyreMex
{
    /// <summary>
    /// Stand-in for the node file manager, which uploads a firmware file into the node's own
    /// file system through the window's port (the SFFS_* commands, whose replies the windows'
    /// parsers read) and then has the node upgrade from it. The commands' text and data framing
    /// are not part of this program's files, so this dialog sends nothing: it shows the dialog
    /// of frmNodeLoad with the firmware files found for the ID in frmMain.FirmwareDir.
    /// </summary>
    public class frmNodeFileManager : frmNodeLoad
    {
        public const int TYPE_MAINBOARD = 0;

        /// <summary>
        /// The version the node reports after an upgrade; the window's parser sets it.
        /// </summary>
        public string fwUpPrompt;

        public frmNodeFileManager(IHaveSerialPort host)
        {
        }

        /// <summary>
        /// Chooses the firmware for the next ShowDialog. startNow is true when an "update
        /// available" notice asks for it and false from the menu; nothing starts in this stand-in.
        /// </summary>
        public void SetUploadFile(string fwId, int type, bool startNow)
        {
            this.Text = (TYPE_MAINBOARD == type) ? "Upgrade Mainboard Firmware" : "Upload Firmware";
            ListFirmware(fwId, frmMain.FirmwareDir);
        }
    }
}
