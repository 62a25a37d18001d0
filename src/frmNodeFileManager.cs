using System;
using System.IO;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The node file manager: it uploads a firmware file into the node's own file system through
    /// the host window's port and reply parser, then has the node upgrade from it. Each step sets
    /// the host's current command, sends, and waits until the parser sets NONE (a line with "OK")
    /// or ABORT ("FAILED"): "sffs erase", "sffs create &lt;file&gt; &lt;size&gt;", per chunk
    /// "sffs write &lt;n&gt;" and the n bytes, "sffs checkfile &lt;sum of the bytes&gt;", then
    /// "sffs appupgrade" (the parser takes the version from the module banner into fwUpPrompt),
    /// "sffs bootupgrade" or "sffs radioupgrade" ("Version = x" into fwUpPrompt).
    /// </summary>
    public class frmNodeFileManager : frmNodeLoad
    {
        public const int TYPE_MAINBOARD = 0;
        public const int TYPE_RADIO = 1;
        public const int TYPE_BOOTLOADER = 3;

        /// <summary>
        /// The version the node reports after an upgrade; the window's parser sets it.
        /// </summary>
        public string fwUpPrompt;

        private IHaveSerialPort host;
        private int type;
        private bool startNow;

        public frmNodeFileManager(IHaveSerialPort host)
        {
            this.host = host;
        }

        /// <summary>
        /// Chooses the newest firmware file of fwId and the upgrade its type asks for, for the next
        /// ShowDialog. startNow (an "update available" notice) starts the upload as the dialog
        /// shows; from the menu the user starts it.
        /// </summary>
        public void SetUploadFile(string fwId, int type, bool startNow)
        {
            this.type = type;
            this.startNow = startNow;
            this.Text = (TYPE_MAINBOARD == type) ? "Upgrade Mainboard Firmware" : (TYPE_BOOTLOADER == type) ? "Upgrade Bootloader" : "Upgrade Radio Firmware";
            ChooseFile(fwId, frmMain.FirmwareDir);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && startNow && null != fwFile)
            {
                startNow = false;
                BeginInvoke(new Action(StartUpload));
            }
        }

        protected override bool Upload(byte[] data)
        {
            fwUpPrompt = "";
            string name = Path.GetFileName(fwFile);
            if (!command("Erasing", SerialCommand.SFFS_ERASE, "sffs erase", null) || !command("Creating " + name, SerialCommand.SFFS_CREATE, "sffs create " + name + " " + data.Length, null))
            {
                return false;
            }
            long sum = 0;
            for (int sent = 0; sent < data.Length; sent += ChunkSize)
            {
                byte[] chunk = new byte[Math.Min(ChunkSize, data.Length - sent)];
                Array.Copy(data, sent, chunk, 0, chunk.Length);
                if (!command("Writing", SerialCommand.SFFS_WRITE, "sffs write " + chunk.Length, null) || !command("Writing", SerialCommand.SFFS_WRITE_DATA, null, chunk))
                {
                    return false;
                }
                foreach (byte b in chunk)
                {
                    sum += b;
                }
                ShowProgress(sent + chunk.Length);
            }
            if (!command("Checking the file", SerialCommand.SFFS_CHECKFILE, "sffs checkfile " + sum, null))
            {
                return false;
            }
            bool upgraded = (TYPE_MAINBOARD == type) ? command("Upgrading", SerialCommand.SFFS_APPUPGRADE, "sffs appupgrade", null)
                : (TYPE_BOOTLOADER == type) ? command("Upgrading", SerialCommand.SFFS_BOOTUPGRADE, "sffs bootupgrade", null)
                : command("Upgrading", SerialCommand.SFFS_RADIOUPGRADE, "sffs radioupgrade", null);
            if (upgraded)
            {
                Done(fwUpPrompt);
            }
            return upgraded;
        }

        /// <summary>
        /// Sends text (or, when text is null, data) as cmd and waits up to 10 seconds for the
        /// host's parser to end it; the host's command is NONE again afterwards.
        /// </summary>
        private bool command(string step, SerialCommand cmd, string text, byte[] data)
        {
            SetStatus(step);
            host.SetCurrentSerialCommand(cmd);
            if (null == data)
            {
                host.SendString(text);
            }
            else
            {
                host.SendData(data);
            }
            DateTime end = DateTime.Now.AddSeconds(10);
            while (SerialCommand.NONE != host.GetCurrentSerialCommand() && SerialCommand.ABORT != host.GetCurrentSerialCommand() && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            SerialCommand result = host.GetCurrentSerialCommand();
            host.SetCurrentSerialCommand(SerialCommand.NONE);
            return SerialCommand.NONE == result || Fail(step, SerialCommand.ABORT == result ? "the node answered FAILED" : null);
        }
    }
}
