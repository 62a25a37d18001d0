/*
 * Sends text commands over a serial port to switch sensor power on for a timed window and to scan
 * for and readdress HART devices. When the parent form is not the standalone kind, the HART
 * actions go through that parent's RC_ calls instead. A background thread reads the port byte by
 * byte, strips terminal escape sequences from each completed line and marshals it onto the UI
 * thread, where it is echoed to the debug terminal and log and then parsed. A command is issued by
 * setting curCommand and sending text; sensorcommand then pumps the message loop until the parser,
 * reacting to the reply, sets curCommand to NONE or ABORT, or the timeout passes. A once-a-second
 * timer counts the power window down, and the found IDs kept in hartDevices decide which
 * readdressing requests are allowed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmSensorPowerHART : Form, IToolkitForm
    {
        //serial stuff
        SerialPort serialPort;
        /// <summary>
        /// Every received line is echoed to debug's terminal and, when it is open, to log, through
        /// terminal_print.
        /// </summary>
        frmDebug debug;
        Logger log;
        /// <summary>
        /// Loop flag for the reader thread; clearing it in FormClosing lets SerialReader leave its
        /// loop after its current pass.
        /// </summary>
        bool serialReaderEnabled = false;
        Thread reader;
        /// <summary>
        /// Set to the expected reply type before sending; StringParser moves it to NONE on a
        /// matching reply or to ABORT on a HART failure, and sensorcommand waits on that change.
        /// </summary>
        public SENSORCommand curCommand = SENSORCommand.NONE; //used to determine which command we are waiting for a response from

        //delegates
        delegate void ButtonDelegate(string caption, Color color);
        /// <summary>
        /// Both delegates let the reader thread and the timer thread hand caption and text work to
        /// the UI thread through Invoke.
        /// </summary>
        delegate void StringDelegate(string msg);

        //sensor timer stuff
        System.Timers.Timer sensorTimer;
        /// <summary>
        /// True from a confirmed power-on reply until a power-off reply, the end of the countdown
        /// or the re-enable notice.
        /// </summary>
        bool sensorPowerOn = false;
        /// <summary>
        /// Seconds left in the power window; each confirmed power-on adds 300, so a second click
        /// with 125 seconds left makes it 425, shown as 07:05.
        /// </summary>
        int sensorCountdown = 0;
        /// <summary>
        /// Only the first constructor sets dual_channel; curChannel is 0 for channel A and 1 for B
        /// and only changes the button caption.
        /// </summary>
        bool dual_channel = false;
        int curChannel = 0;

        //hart finding
        public List<int> hartDevices;
        /// <summary>
        /// When true, a scan collects every "Found HART" line until "All HART Devices Found"; when
        /// false, the first "Found HART" or "No HART Devices Found" line ends it.
        /// </summary>
        private bool extendedFind_supported;
        /// <summary>
        /// Set by the first successful scan and never cleared, so later scans only need IDs in the
        /// list to enable readdressing.
        /// </summary>
        private bool bScanDoneOnce = false;
        /// <summary>
        /// True when scan and set go through the parent's RC_ calls instead of the serial port.
        /// </summary>
        private bool bRemoteConfig = false;
        public frmLinkScout theParentConfig = null;


        //public enums
        public enum SENSORCommand { NONE, SENSOR, HART_ADDR, HART_FIND, ABORT }

        //public access
        public CheckBox encryptionCheckBox => null;
        /// <summary>
        /// The form has neither control, so both interface properties return null.
        /// </summary>
        public ToolStripMenuItem websiteMenuStrip => null;



        /// <summary>
        /// Full form with the power button. With alwaysOn the button shows a fixed ON caption and
        /// its MouseUp handler is detached, so clicks change nothing. With a closed port the button
        /// stays disabled, no reader starts, and the HART controls keep their designer state.
        /// </summary>
        public frmSensorPowerHART(SerialPort port, frmDebug debugForm, Logger debuglog, bool alwaysOn, bool dualChannel, bool extendedFind_supported)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);

            if (dualChannel)
            {
                // Channel A is preselected so a power-on request always names a channel.
                chB.Visible = chA.Visible = dual_channel = true;
                chA.Checked = true;
            }

            serialPort = port;
            debug = debugForm;
            log = debuglog;
            if (port.IsOpen)
            {
                scanHART.Enabled = lblscanhartid.Enabled = lblhartfindsts.Enabled = true;
                setHARTid.Enabled = lblchangehartid.Enabled = lblto.Enabled = false;
                fromHART.Enabled = toHART.Enabled = false;
                sensorpower.Enabled = true;

                if (alwaysOn)
                {
                    set_sensorpower("Sensor Power is ON\n(Always On)", Color.LimeGreen);
                    sensorpower.MouseUp -= sensorpower_MouseUp;
                }
                else
                {
                    set_sensorpower("Sensor Power is OFF\nClick to turn ON", Color.IndianRed);
                }
                    

                //start serial reader
                serialPort = port;
                serialReaderEnabled = true;
                reader = new Thread(SerialReader);
                // A background thread does not keep the process alive once the window is gone.
                reader.IsBackground = true;
                reader.Start();
            }
            else
            {
                sensorpower.Enabled = false;

            }
            //do timer
            sensorTimer = new System.Timers.Timer();
            // Interval and start are set only when a power-on is confirmed in StringParser.
            sensorTimer.Elapsed += new ElapsedEventHandler(sensorTimerElapsed);

            hartDevices = new List<int>();
            this.extendedFind_supported = extendedFind_supported;
            
        }

        /// <summary>
        /// HART-only variant: hides the power button and channel choices and resizes the window
        /// around the remaining controls. sensorTimer stays null here, and the timer calls
        /// elsewhere are null-guarded for that case.
        /// </summary>
        public frmSensorPowerHART(SerialPort port, frmDebug debugForm, Logger debuglog, bool extendedFind_supported)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);

            serialPort = port;
            debug = debugForm;
            log = debuglog;

            // The factors apply to the outer size and the result is truncated: a height of 250
            // becomes 126 and a width of 433 becomes 504.
            Height = (int)(Height * 0.506m);
            Width = (int)(Width * 1.164m);

            sensorpowerlabel.Visible = false;
            sensorpower.Visible = false;
            chA.Visible = false;
            chB.Visible = false;

            hartDevices = new List<int>();
            this.extendedFind_supported = extendedFind_supported;

            if (port.IsOpen)
            {
                scanHART.Enabled = lblscanhartid.Enabled = lblhartfindsts.Enabled = true;
                setHARTid.Enabled = lblchangehartid.Enabled = lblto.Enabled = false;
                fromHART.Enabled = toHART.Enabled = false;
                //start serial reader
                serialPort = port;
                serialReaderEnabled = true;
                reader = new Thread(SerialReader);
                reader.IsBackground = true;
                reader.Start();
            }

          
        }

        //used when called from frmLinkScout
        public frmSensorPowerHART(frmLinkScout parent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);

            // The parent is kept for its RC_ calls and, in standalone mode, for its port, debug
            // form and log.
            theParentConfig = parent;
            bRemoteConfig = false;

            // Only the standalone (LINK_SCOUT) parent shares its serial port here. Any other parent uses the
            // RC_ calls instead, and no serial port or reader is set up.
            if (theParentConfig.parentConfig == frmLinkScout.PARENT_CONFIG.LINK_SCOUT)
            {

                serialPort = theParentConfig.serialPort;
                debug = theParentConfig.debug;
                log = theParentConfig.SCOUTlog;

                // If the shared port is closed, no reader starts and every local command returns
                // false from sensorcommand.
                if (theParentConfig.serialPort.IsOpen)
                {
                    serialPort = theParentConfig.serialPort;
                    //start serial reader
                    serialReaderEnabled = true;
                    reader = new Thread(SerialReader);
                    reader.IsBackground = true;
                    reader.Start();
                }
                
            }
            else //flashing config/remote
            {
                bRemoteConfig = true;
            }


            Height = (int)(Height * 0.506m);
            Width = (int)(Width * 1.164m);

            sensorpowerlabel.Visible = false;
            sensorpower.Visible = false;
            chA.Visible = false;
            chB.Visible = false;

            hartDevices = new List<int>();
            // This assigns the field, so local scans from this form wait for the "All HART Devices
            // Found" line.
            extendedFind_supported = true;

            // Scanning is enabled regardless of port state; the remote path uses no port.
            scanHART.Enabled = lblscanhartid.Enabled = lblhartfindsts.Enabled = true;
            setHARTid.Enabled = lblchangehartid.Enabled = lblto.Enabled = false;
            fromHART.Enabled = toHART.Enabled = false;


        }


        /// <summary>
        /// Sends one command line ending in a carriage return as UTF-8, then pumps the message loop
        /// until the output buffer drains, so lines the reader marshals in are still handled while
        /// waiting. Nothing is sent when the port is closed.
        /// </summary>
        void SendString(string s)
        {
            if (serialPort.IsOpen)
            {
                //convert to byte
                byte[] bytes = new UTF8Encoding().GetBytes(s + "\r");

                SendData(bytes);

                //wait until we are done
                while (serialPort.BytesToWrite > 0)
                    Application.DoEvents();
            }
        }

        void SendData(byte[] data)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Runs on the reader thread. Bytes gather one at a time in curMsg; at each '\n' the whole
        /// line, newline included, is stripped of escape sequences and passed to the UI thread
        /// twice, first for display and then for parsing. Invoke blocks until the UI thread has run
        /// each call, so lines are handled in arrival order. Any exception from the port or from
        /// Invoke is swallowed, the partial line is kept, and the loop retries after a 1 ms sleep.
        /// </summary>
        void SerialReader()
        {
            StringBuilder curMsg = new StringBuilder();
            while (serialReaderEnabled)
            {
                try
                {

                    while (serialPort.BytesToRead > 0)
                    {
                        int data = serialPort.ReadByte();
                        if (data != -1)
                        {
                            curMsg.Append((char)data);
                            if (data == '\n')
                            {
                                //full line. get it
                                string strdata = curMsg.ToString();
                                //and! strip out sequences
                                strdata = StripEscapeSequences(strdata);

                                //now show it
                                Invoke(new StringDelegate(terminal_print), strdata);

                                //now parse it
                                Invoke(new StringDelegate(StringParser), strdata);

                                //and start a new line
                                curMsg = new StringBuilder();
                            }
                        }
                    }
                }
                catch { }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Removes each ESC [ sequence through its final character in the range '@' to '~'. For
        /// "\x1b[2Jhi", i is 0, j stops at 'J' at index 3, and four characters are removed, leaving
        /// "hi". A sequence with no final character is cut to the end of the string by the Math.Min
        /// clamp.
        /// </summary>
        private static string StripEscapeSequences(string s)
        {
            int i;
            while ((i = s.IndexOf("\x1b[", StringComparison.Ordinal)) >= 0)
            {
                int j = i + 2;
                while (j < s.Length && (s[j] < '@' || s[j] > '~'))
                    j++;
                s = s.Remove(i, Math.Min(j + 1, s.Length) - i);
            }
            return s;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke; the log gets the line only while it is open.
        /// </summary>
        void terminal_print(string s)
        {

            debug.debugterminal.AppendText(s);

            if (log.isOpen)
            {
                log.AppendToLog(s, true);
            }
        }

        /// <summary>
        /// Runs on a timer thread each second, so caption changes go through Invoke. The countdown
        /// drops first: 61 becomes 60 and shows "01:00"; 1 becomes 0 and the button returns to OFF.
        /// The OFF branch also runs whenever sensorPowerOn is already false.
        /// </summary>
        void sensorTimerElapsed(Object source, ElapsedEventArgs e)
        {
            



            sensorCountdown--;
            if (sensorCountdown > 0 && sensorPowerOn)
            {
                //update countdown button
                string strTime = string.Format("{0}:{1:2}", (sensorCountdown / 60).ToString().PadLeft(2, '0'), (sensorCountdown % 60).ToString().PadLeft(2, '0'));
                // The click hint is shown only while the port is open, as clicks do nothing
                // without it.
                if (serialPort.IsOpen)
                    Invoke(new ButtonDelegate(set_sensorpower), "Sensor Power is ON for " + strTime + "\nClick to add 5:00, Right-click to turn OFF", Color.LimeGreen);
                else
                    Invoke(new ButtonDelegate(set_sensorpower), "Sensor Power is ON for " + strTime, Color.LimeGreen);
            }    
            else
            {
                //turn off power
                sensorTimer?.Stop();
                sensorCountdown = 0;
                if (serialPort.IsOpen)
                    Invoke(new ButtonDelegate(set_sensorpower), "Sensor Power is OFF\nClick to turn ON", Color.IndianRed);
                else
                    Invoke(new ButtonDelegate(set_sensorpower), "Sensor Power is OFF", Color.IndianRed);

                sensorPowerOn = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread. Each line is normalised by dropping trailing CR and LF, turning
        /// every '&gt;' into a space and trimming, so "&gt; Found HART 3\r\n" becomes "Found HART
        /// 3". Only the branch for the current curCommand is checked, so replies that match no
        /// pending command are ignored.
        /// </summary>
        void StringParser(string s)
        {
            //message format has changed remove '\r' and '\n' and '>' characters, and, trim untrimmmed space at front
            char chr13 = '\r'; //'\r' character in 'char'
            char chr10 = '\n';//'\n' character in 'char'
            string s2 = s.TrimEnd(chr13, chr10);
            s2 = s2.Replace('>', ' ');
            s2 = s2.Trim();



            // ABORT falls to default, so nothing is parsed until a caller resets curCommand.
            switch (curCommand)
            {
                default:
                    break;
                case SENSORCommand.NONE:
                    {
                        // With no command pending, this notice resets the power state, countdown
                        // and caption to off.
                        if (s2.Contains("RE-ENABLING CHECKINS"))
                        {
                            //turn off power
                            sensorTimer?.Stop();
                            sensorCountdown = 0;
                            if (serialPort.IsOpen)
                                set_sensorpower("Sensor Power is OFF\nClick to turn ON", Color.IndianRed);
                            else
                                set_sensorpower("Sensor Power is OFF", Color.IndianRed);

                            sensorPowerOn = false;
                        }


                    }
                    break;

                case SENSORCommand.SENSOR:
                    {
                        if (s2.Contains("CHECKINS HAVE BEEN DISABLED"))
                        {
                            //start countdown

                            if (sensorTimer != null)
                            {
                                // Stopping before starting restarts the one-second phase from the
                                // moment of the reply.
                                sensorTimer.Stop();
                                // Adding instead of assigning makes a repeated power-on extend the
                                // window by five minutes.
                                sensorCountdown += 5 * 60;
                                sensorTimer.Interval = 1000; //decrement every second
                                sensorTimer.AutoReset = true;
                                sensorTimer.Start();
                            }
                            string strTime = string.Format("{0}:{1}", (sensorCountdown / 60).ToString().PadLeft(2, '0'), (sensorCountdown % 60).ToString().PadLeft(2, '0'));


                            if (serialPort.IsOpen)
                                set_sensorpower("Sensor Power is ON for " + strTime + "\nClick to add 5:00, Right-click to turn OFF", Color.LimeGreen);
                            else
                                set_sensorpower("Sensor Power is ON for " + strTime, Color.LimeGreen);

                            sensorPowerOn = true;

                            curCommand = SENSORCommand.NONE;
                        }
                        else if (s2.Contains("CHECKINS HAVE BEEN ENABLED"))
                        {
                            //cut countdown

                            sensorTimer?.Stop();
                            sensorCountdown = 0;
                            if (serialPort.IsOpen)
                                set_sensorpower("Sensor Power is OFF\nClick to turn ON", Color.IndianRed);
                            else
                                set_sensorpower("Sensor Power is OFF", Color.IndianRed);

                            sensorPowerOn = false;

                            curCommand = SENSORCommand.NONE;
                        }
                    }
                    break;

                case SENSORCommand.HART_ADDR:
                    {

                        if (s2.Contains("Success"))
                        {

                            byte outNum;
                            byte toNum;
                            // The IDs are reread from the combo boxes, which stay disabled during
                            // the request, so they match the command that was sent.
                            if (byte.TryParse(fromHART.Text, out outNum) && byte.TryParse(toHART.Text, out toNum))
                            {
                                showHARTIdSet(outNum, toNum);
                            }
                            curCommand = SENSORCommand.NONE;
                        }
                        else if (s2.Contains("Failed"))
                        {
                            lblHartSetStatus.Text = "Failed to set HART ID";
                            // ABORT ends sensorcommand's wait early with false.
                            curCommand = SENSORCommand.ABORT;
                        }
                    }
                    break;

                case SENSORCommand.HART_FIND:
                    {
                        if (extendedFind_supported)
                        {
                            //collect each found device until the final message arrives
                            if (s2.Contains("Found HART"))
                            {
                                string[] strlist = s2.Split(' ');
                                // Only a three-word line such as "Found HART 3" is recorded.
                                // int.Parse throws on a non-numeric third word, and Invoke passes
                                // that back to the reader, whose catch discards it.
                                if (strlist.Length == 3)
                                {
                                    hartDevices.Add(int.Parse(strlist[2]));
                                }
                            }
                            else if (s2.Contains("All HART Devices Found"))
                            {
                                //find hart is complete
                                showHARTDevices();

                                curCommand = SENSORCommand.NONE;
                            }
                        }
                        else //old/simple "hart find"
                        {
                            if (s2.Contains("Found HART"))
                            {

                                string[] strlist = s2.Split(' ');
                                if (strlist.Length == 3)
                                {
                                    hartDevices.Add(int.Parse(strlist[2]));
                                    lblhartfindsts.Text = "Found HART " + strlist[2];
                                    // The simple form ends the command at the first device, so at
                                    // most one ID is recorded per scan.
                                    curCommand = SENSORCommand.NONE;
                                }
                            }
                            else if (s2.Contains("No HART Devices Found"))
                            {
                                lblhartfindsts.Text = "No HART Found";
                                curCommand = SENSORCommand.NONE;
                            }

                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Lists the devices found: for devices 1 and 4 the label reads "Found HART 1, 4".
        /// </summary>
        private void showHARTDevices()
        {
            // An empty list, as after a scan that found nothing, gets its own message.
            if (hartDevices.Count == 0)
                lblhartfindsts.Text = "No HART devices found";
            else
            {
                lblhartfindsts.Text = "Found HART ";

                foreach (int num in hartDevices)
                {
                    lblhartfindsts.Text += num.ToString() + ", ";
                }
                // This drops the trailing ", ".
                lblhartfindsts.Text = lblhartfindsts.Text.Substring(0, lblhartfindsts.Text.Length - 2);
            }
        }

        /// <summary>
        /// A device answered at its new address: the list moves it from the old ID to the new one,
        /// so later validation sees the new ID as in use.
        /// </summary>
        private void showHARTIdSet(byte fromID, byte toID)
        {
            // fromID widens to int for the int list; an ID not in the list is simply not removed.
            hartDevices.Remove(fromID);
            hartDevices.Add(toID);
            lblHartSetStatus.Text = "HART ID " + fromID + " set to ID " + toID;
            showHARTDevices();
        }

        /// <summary>
        /// Sets curCommand, sends cmdstring, then spins on Application.DoEvents so the reader's
        /// Invoke calls reach StringParser, which ends the wait by setting NONE or ABORT. timeout
        /// is in seconds. The result is true only when NONE was reached before the deadline; a
        /// timeout, ABORT or a closed port gives false. On timeout curCommand is left at cmd, and
        /// each caller resets it to NONE.
        /// </summary>
        public bool sensorcommand(SENSORCommand cmd, string cmdstring, int timeout)
        {
            if (serialPort.IsOpen)
            {

                DateTime time = DateTime.Now.AddSeconds(timeout);

                curCommand = cmd;

                SendString(cmdstring);

                while (curCommand != SENSORCommand.NONE && curCommand != SENSORCommand.ABORT)
                {
                    Application.DoEvents();
                    if (DateTime.Now >= time)
                        break;
                }

                if (DateTime.Now >= time || curCommand == SENSORCommand.ABORT)
                {
                    return false;
                }
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// In dual-channel mode only ON captions are relabelled: "Sensor Power is ON for 04:59"
        /// becomes "Sensor B Power is ON for 04:59" when curChannel is 1. OFF and in-progress
        /// captions pass through unchanged.
        /// </summary>
        private void set_sensorpower(string caption, Color color)
        {
            if(dual_channel && caption.Contains("Sensor Power is ON"))
            {
                if (curChannel > 0)
                    caption = caption.Replace("Sensor Power is ON", "Sensor B Power is ON");
                else
                    caption = caption.Replace("Sensor Power is ON", "Sensor A Power is ON");
            }

            sensorpower.Text = caption;
            sensorpower.BackColor = color;
        }

        /// <summary>
        /// A left click requests power on, which also extends the window when power is already on;
        /// a right click turns power off only while it is on. Other buttons, and any click with the
        /// port closed, do nothing.
        /// </summary>
        private void sensorpower_MouseUp(object sender, MouseEventArgs e)
        {
            if (serialPort.IsOpen)
            {

                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                {
                    //turn power ON or OFF
                    if (e.Button == MouseButtons.Right && sensorPowerOn)
                    {
                        //turn off
                        sensorTimer?.Stop();
                        // The timer is stopped first so it cannot count down or overwrite this
                        // caption during the off request; it restarts if the unit does not
                        // confirm.
                        set_sensorpower("powering off sensor", Color.Gray);
                        if (!changeSensorPower(false))
                        {
                            //still on, resume the countdown
                            sensorTimer?.Start();
                        }
                    }
                    else if (e.Button == MouseButtons.Left)
                    {
                        // When power is already on, the countdown caption stays so the extension
                        // shows up as the new time.
                        if (!sensorPowerOn)
                            set_sensorpower("powering on sensor", Color.Gray);


                        changeSensorPower(true);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the power command and waits up to 3 seconds for the reply. On success only the
        /// status text changes and, for off, the countdown clears; the ON caption itself is set by
        /// StringParser when the reply arrives. On timeout an ON request shows OFF, an OFF request
        /// shows the remaining time again, and curCommand is reset to NONE.
        /// </summary>
        private bool changeSensorPower(bool on)
        {
            bool successful = false;
            if (serialPort.IsOpen)
            {
                if (on)
                {
                    statuslabel.Text = "Turning sensor power on...";
                    if (dual_channel)
                    {
                        // The channel letter follows the radio buttons: "sensor on b" when B is
                        // checked, otherwise "sensor on a".
                        successful = sensorcommand(SENSORCommand.SENSOR, "sensor on " + (chB.Checked ? "b" : "a"), 3);
                        curChannel = chB.Checked?1:0;
                    }
                    else
                        successful = sensorcommand(SENSORCommand.SENSOR, "sensor on", 3);

                    if (successful)
                    {
                        statuslabel.Text = "Success";
                    }
                    else
                    {
                        if (serialPort.IsOpen)
                            set_sensorpower("Sensor Power is OFF\nClick to turn ON", Color.IndianRed);
                        else
                            set_sensorpower("Sensor Power is OFF", Color.IndianRed);

                        statuslabel.Text = "Timed out turning sensor power on";
                        curCommand = SENSORCommand.NONE;
                    }
                }
                else
                {
                    statuslabel.Text = "Turning sensor power off...";
                    successful = sensorcommand(SENSORCommand.SENSOR, "sensor off", 3);
                    if (successful)
                    {
                        statuslabel.Text = "Success";

                        //stop timer
                        sensorTimer?.Stop();
                        sensorCountdown = 0;
                    }
                    else
                    {
                        string strTime = string.Format("{0}:{1}", (sensorCountdown / 60).ToString().PadLeft(2, '0'), (sensorCountdown % 60).ToString().PadLeft(2, '0'));

                        if (serialPort.IsOpen)
                            set_sensorpower("Sensor Power is ON for " + strTime + "\nClick to add 5:00, Right-click to turn OFF", Color.LimeGreen);
                        else
                            set_sensorpower("Sensor Power is ON for " + strTime, Color.LimeGreen);

                        statuslabel.Text = "Timed out turning sensor power off";
                        curCommand = SENSORCommand.NONE;
                    }
                }
            }
            return successful;
        }

        /// <summary>
        /// Power is turned off while the reader still runs, as that request needs the reader to
        /// deliver its reply; only then is the timer disposed and the reader flag cleared.
        /// </summary>
        private void frmSensorPower_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sensorPowerOn)
                changeSensorPower(false);

            sensorTimer?.Stop();
            sensorTimer?.Dispose();
            serialReaderEnabled = false;
        }


        /// <summary>
        /// All HART and power controls are disabled while a local scan blocks for up to 15 seconds,
        /// pumping messages. Afterwards readdressing is enabled only when a scan has succeeded once
        /// and the list holds at least one ID.
        /// </summary>
        public void scanHART_Click(object sender, EventArgs e) 
        {
            bool bSuccess = false;

            scanHART.Enabled = lblscanhartid.Enabled = lblhartfindsts.Enabled = false;
            setHARTid.Enabled = lblchangehartid.Enabled = lblto.Enabled = false;
            fromHART.Enabled = toHART.Enabled = false;
            sensorpower.Enabled = false;

            lblhartfindsts.Text = "";
            lblHartSetStatus.Text = "";
            statuslabel.Text = "Scanning for HART devices...";

            //need to re-scan here
            hartDevices.Clear();
            // The list was just cleared, so each scan starts empty; a local reply refills it
            // through StringParser.
            if (bRemoteConfig)
            {
                //issue command for rmt device; its reply fills hartDevices
                bSuccess = theParentConfig.RC_ScanHART();
                if (bSuccess)
                    showHARTDevices();
            }
            else
                bSuccess = sensorcommand(SENSORCommand.HART_FIND, "hart find", 15);


            if (bSuccess)
            {
                bScanDoneOnce = true;
                statuslabel.Text = "Success";
            }
            else
            {
                statuslabel.Text = "Timed out scanning for HART devices";
                curCommand = SENSORCommand.NONE;
            }

            scanHART.Enabled = lblscanhartid.Enabled = lblhartfindsts.Enabled = true;
            if (bScanDoneOnce && hartDevices.Count > 0)
            {
                setHARTid.Enabled = lblchangehartid.Enabled = lblto.Enabled = true;
                fromHART.Enabled = toHART.Enabled = true;
            }
            else
            {
                setHARTid.Enabled = lblchangehartid.Enabled = lblto.Enabled = false;
                fromHART.Enabled = toHART.Enabled = false;
            }

            sensorpower.Enabled = true;
        }
        /// <summary>
        /// Checks run before anything is sent: the source must be a found ID and the target must
        /// not be one, so with devices 1 and 4 found, moving 1 to 4 stops with "To ID: In Use".
        /// Each failed check writes its reason to lblHartSetStatus and returns.
        /// </summary>
        private void setHARTid_Click(object sender, EventArgs e)
        {
            bool bSuccess = false;

            lblHartSetStatus.Text = "";

            // An empty text means nothing was picked in the drop-down list.
            if ("" == fromHART.Text) { lblHartSetStatus.Text = "From ID: Missing"; return;}
            byte fromID = 0;
            if (!byte.TryParse(fromHART.Text, out fromID)) { lblHartSetStatus.Text = "From ID: Invalid"; return; }
            if (!hartDevices.Contains(fromID)) { lblHartSetStatus.Text = "From ID: Not Available"; return; }

            if ("" == toHART.Text) { lblHartSetStatus.Text = "To ID: Missing"; return; }
            byte toID = 0;
            if (!byte.TryParse(toHART.Text, out toID)) { lblHartSetStatus.Text = "To ID: Invalid"; return; }
            if (hartDevices.Contains(toID)) { lblHartSetStatus.Text = "To ID: In Use"; return; }



            scanHART.Enabled = lblscanhartid.Enabled = lblhartfindsts.Enabled = false;
            setHARTid.Enabled = lblchangehartid.Enabled = lblto.Enabled = false;
            fromHART.Enabled = toHART.Enabled = false;
            sensorpower.Enabled = false;

            //set HART ID
            statuslabel.Text = "Setting HART ID " + fromID.ToString() + " to " + toID.ToString() + "...";
            // On success the list and labels are updated here for the remote path, and in
            // StringParser's HART_ADDR branch for the local one.
            if (bRemoteConfig)
            {
                //issue command for rmt device
                bSuccess = theParentConfig.RC_SetHART(fromID, toID);
                if (bSuccess)
                    showHARTIdSet(fromID, toID);
            }
            else
                bSuccess = sensorcommand(SENSORCommand.HART_ADDR, "hart addr " + fromID.ToString() + " " + toID.ToString(), 5);

            if (!bSuccess)
            {
                statuslabel.Text = "Timed out setting HART ID";
                curCommand = SENSORCommand.NONE;
            }
            else
                statuslabel.Text = "Success";

            // Controls come back enabled whether or not the request succeeded.
            scanHART.Enabled = lblscanhartid.Enabled = lblhartfindsts.Enabled = true;
            setHARTid.Enabled = lblchangehartid.Enabled = lblto.Enabled = true;
            fromHART.Enabled = toHART.Enabled = true;

            sensorpower.Enabled = true;

        }

        /// <summary>
        /// Any selection or text change in either combo box clears the previous result message.
        /// </summary>
        private void FromHART_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblHartSetStatus.Text = "";
        }

        private void ToHART_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblHartSetStatus.Text = "";
        }

        private void FromHART_TextChanged(object sender, EventArgs e)
        {
            lblHartSetStatus.Text = "";
        }

        private void ToHART_TextChanged(object sender, EventArgs e)
        {
            lblHartSetStatus.Text = "";
        }


        ///////////////////////////////////////////
        /*Code Typically Updated for Toolkit Changes*/
        ///////////////////////////////////////////
        #region OPENING A NEW RETAILER VERSION OF TOOLKIT
        ////////////
        /* Code in this region is typically copy and paste for toolkit forms when opening a brand new toolkit for a retailer */
        ////////////
        Icon IToolkitForm.Icon
        {
            // The explicit interface members forward to the form's own Icon and Name.
            get { return this.Icon; }
            set { this.Icon = value; }
        }

        string IToolkitForm.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }
        #endregion

    }
}
