using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace SyreMex.Tests
{
    /// <summary>
    /// Puts one device kind of stubs/DeviceStandIn behind a serial port for a test, through
    /// stubs/standin.sh: the port is /dev/ttyS8N (listed by SerialPort.GetPortNames()), also linked as
    /// COM8N in the current folder. Dispose stops socat and the device and removes the links.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        [DllImport("libc", SetLastError = true)]
        static extern int kill(int pid, int sig);

        /// <summary>The port name the windows list (/dev/ttyS8N).</summary>
        public string Port { get; private set; }

        /// <summary>The same port as COM8N, relative to the current folder (for windows that open only COM names).</summary>
        public string Com { get; private set; }

        Process process;
        string lockFile;

        public static StandIn Start(string kind)
        {
            StandIn s = new StandIn();
            int n = s.takeNumber();
            s.Port = "/dev/ttyS8" + n;
            s.Com = "COM8" + n;
            ProcessStartInfo psi = new ProcessStartInfo("setsid", "bash \"" + Path.Combine(RepoDir, "stubs", "standin.sh") + "\" " + kind + " " + n + " \"" + Environment.CurrentDirectory + "\"")
            {
                UseShellExecute = false
            };
            psi.EnvironmentVariables["DEVICE_STANDIN_EXE"] = StandInExe;
            psi.EnvironmentVariables["STANDIN_WATCH_PID"] = Process.GetCurrentProcess().Id.ToString();
            s.process = Process.Start(psi);
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!(File.Exists(s.Port) && File.Exists(s.Com)))
            {
                if (s.process.HasExited || DateTime.Now > end)
                {
                    s.Dispose();
                    throw new InvalidOperationException("stand-in " + kind + " did not start on " + s.Port);
                }
                Thread.Sleep(50);
            }
            return s;
        }

        /// <summary>The repository folder (two up from this source file).</summary>
        static string RepoDir
        {
            get { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..")); }
        }

        static string SourceFile([CallerFilePath] string file = "")
        {
            return file;
        }

        static string StandInExe
        {
            get
            {
                return Environment.GetEnvironmentVariable("DEVICE_STANDIN_EXE")
                    ?? Path.Combine(RepoDir, "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
            }
        }

        /// <summary>Claims the first free N with a lock file holding this process id (a dead holder's lock is taken over).</summary>
        int takeNumber()
        {
            for (int n = 0; n < 100; n++)
            {
                string f = "/tmp/standin-8" + n + ".lock";
                try
                {
                    if (File.Exists(f) && !Directory.Exists("/proc/" + File.ReadAllText(f).Trim()))
                        File.Delete(f);
                    using (FileStream fs = new FileStream(f, FileMode.CreateNew))
                    {
                        byte[] pid = System.Text.Encoding.ASCII.GetBytes(Process.GetCurrentProcess().Id.ToString());
                        fs.Write(pid, 0, pid.Length);
                    }
                }
                catch (IOException)
                {
                    continue;
                }
                if (File.Exists("/dev/ttyS8" + n))
                {
                    File.Delete(f);
                    continue;
                }
                lockFile = f;
                return n;
            }
            throw new InvalidOperationException("no free stand-in port number");
        }

        public void Dispose()
        {
            if (process != null)
            {
                if (!process.HasExited)
                    kill(-process.Id, 15);
                process.WaitForExit(5000);
                process = null;
            }
            foreach (string f in new[] { Com, Port, lockFile })
            {
                try
                {
                    if (f != null)
                        File.Delete(f);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
