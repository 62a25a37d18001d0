using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The serial firmware loader: it takes over the window's port (the window stops its reader
    /// first) and flashes the newest file of the firmware ID found in the firmware folder. It sends
    /// a start line "load app &lt;file&gt; &lt;size&gt;" (frmRadioLoad: "load radio ..."), then the
    /// file's bytes in chunks of ChunkSize, each answered "OK", then "end", which the node answers
    /// with "Version = &lt;new version&gt;". Any other answer, or none, stops it with a message.
    /// frmRadioLoad and frmNodeFileManager show the same dialog.
    /// </summary>
    public partial class frmNodeLoad : Form, IToolkitForm
    {
        #region IToolkitForm Overlay
        Icon IToolkitForm.Icon
        {
            get { return base.Icon; }
            set { base.Icon = value; }
        }
        string IToolkitForm.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion

        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }
        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        /// <summary>
        /// Bytes sent before each acknowledgement.
        /// </summary>
        protected const int ChunkSize = 256;

        /// <summary>
        /// The firmware file to send; null when the folder has none for the ID.
        /// </summary>
        protected string fwFile;
        private SerialPort port;
        private string target = "app";

        protected frmNodeLoad()
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
        }

        public frmNodeLoad(SerialPort port, string fwId, string firmwareDir) : this()
        {
            this.port = port;
            ChooseFile(fwId, firmwareDir);
        }

        protected frmNodeLoad(SerialPort port, string fwId, string firmwareDir, string target) : this(port, fwId, firmwareDir)
        {
            this.target = target;
        }

        /// <summary>
        /// Chooses the file in firmwareDir named fwId followed by the highest version (e.g.
        /// LinkScout_1.02.bin).
        /// </summary>
        protected void ChooseFile(string fwId, string firmwareDir)
        {
            decimal version;
            fwFile = frmMain.NewestFirmware(fwId, firmwareDir, out version);
            lblFile.Text = (null == fwFile) ? "No " + fwId + " firmware file in " + firmwareDir : "File: " + Path.GetFileName(fwFile);
            lblStatus.Text = "";
            progressBar.Value = 0;
            btnStart.Enabled = (null != fwFile);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartUpload();
        }

        protected void StartUpload()
        {
            btnStart.Enabled = btnClose.Enabled = false;
            byte[] data = File.ReadAllBytes(fwFile);
            ShowProgress(0);
            progressBar.Maximum = data.Length;
            Upload(data);
            btnClose.Enabled = true;
        }

        /// <summary>
        /// Sends data to the node; false when a step failed (see Fail).
        /// </summary>
        protected virtual bool Upload(byte[] data)
        {
            string reply = exchange("Starting", Encoding.ASCII.GetBytes("load " + target + " " + Path.GetFileName(fwFile) + " " + data.Length + "\r"), 0);
            for (int sent = 0; "OK" == reply && sent < data.Length; sent += ChunkSize)
            {
                reply = exchange("Sending", data, sent);
                ShowProgress(Math.Min(sent + ChunkSize, data.Length));
            }
            if ("OK" == reply)
            {
                reply = exchange("Finishing", Encoding.ASCII.GetBytes("end\r"), 0);
                if (null != reply && reply.StartsWith("Version"))
                {
                    Done(reply.Split('=')[1].Trim());
                    return true;
                }
            }
            return Fail(lblStatus.Text, null == reply ? null : "the node answered " + reply);
        }

        /// <summary>
        /// Writes data from offset (at most ChunkSize bytes) and returns the node's next non-empty
        /// reply line, or null when none came within 10 seconds.
        /// </summary>
        private string exchange(string step, byte[] data, int offset)
        {
            SetStatus(step);
            port.Write(data, offset, Math.Min(ChunkSize, data.Length - offset));
            StringBuilder line = new StringBuilder();
            DateTime end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                if (port.BytesToRead == 0)
                {
                    Application.DoEvents();
                    continue;
                }
                char c = (char)port.ReadByte();
                if ('\n' == c && line.ToString().Trim().Length > 0)
                {
                    return line.ToString().Trim();
                }
                line.Append(c);
            }
            return null;
        }

        /// <summary>
        /// Ends the upload at step: the reason (null: no answer) shows in the dialog and a message.
        /// </summary>
        protected bool Fail(string step, string reason)
        {
            lblStatus.Text = step + " failed: " + (reason ?? "the node did not answer") + ".";
            MessageBox.Show(lblStatus.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Shows the upload as done, with the version the node reports when it reports one.
        /// </summary>
        protected void Done(string version)
        {
            lblStatus.Text = "Upgrade done" + (string.IsNullOrEmpty(version) ? "." : ": the node reports version " + version + ".");
        }

        protected void ShowProgress(int done)
        {
            progressBar.Value = done;
        }

        protected void SetStatus(string step)
        {
            lblStatus.Text = step;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
