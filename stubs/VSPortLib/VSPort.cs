// Stand-in for the VSPortLib virtual serial port library (a Windows virtual COM port driver used
// by the gateway and node checker windows so PC HART tools such as PACTware can talk to a remote
// node). Here the virtual port is a Linux pseudo-terminal: the program holds the master side and
// the slave side is linked under the port's name (e.g. "COM3") in the working folder, where
// another program (the HART tool) opens it as a serial port. Compiled into the program from
// src/SyreMex.csproj.
using System;
using System.Runtime.InteropServices;

namespace VSPortLib
{
    /// <summary>
    /// One virtual serial port: Create makes it, Open lets the program read and write it.
    /// </summary>
    public class VSPort
    {
        #region libc
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int ptsname_r(int fd, byte[] buf, IntPtr len);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int ioctl(int fd, ulong request, ref int arg);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string linkpath);
        [DllImport("libc", SetLastError = true)] static extern int unlink(string path);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern void cfmakeraw(byte[] termios);
        const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;
        const ulong FIONREAD = 0x541B;
        #endregion

        int master = -1;
        int slave = -1;

        public string PortName { get; private set; }
        public bool IsCreated { get { return master >= 0; } }
        public bool IsOpened { get; private set; }

        /// <summary>
        /// Creates the port under the given name; false if it cannot be made.
        /// </summary>
        public bool Create(string name)
        {
            Delete();
            int fd = posix_openpt(O_RDWR | O_NOCTTY);
            if (fd < 0) { return false; }
            byte[] buf = new byte[128];
            if (grantpt(fd) != 0 || unlockpt(fd) != 0 || ptsname_r(fd, buf, (IntPtr)buf.Length) != 0)
            {
                close(fd);
                return false;
            }
            string slavePath = System.Text.Encoding.ASCII.GetString(buf, 0, Array.IndexOf(buf, (byte)0));
            // The slave stays open here too, so the master never sees a hang-up between tool
            // connections, and it starts raw (no echo, no line editing), like a real COM port.
            slave = open(slavePath, O_RDWR | O_NOCTTY | O_NONBLOCK);
            byte[] termios = new byte[256];
            if (slave >= 0 && tcgetattr(slave, termios) == 0)
            {
                cfmakeraw(termios);
                tcsetattr(slave, 0, termios);
            }
            master = fd;
            PortName = name;
            unlink(name);
            symlink(slavePath, name);
            return true;
        }

        /// <summary>
        /// Opens the program's side of the port.
        /// </summary>
        public bool Open()
        {
            IsOpened = IsCreated;
            return IsOpened;
        }

        public void Close()
        {
            IsOpened = false;
        }

        /// <summary>
        /// Closes and removes the port.
        /// </summary>
        public void Delete()
        {
            IsOpened = false;
            if (slave >= 0) { close(slave); slave = -1; }
            if (master >= 0) { close(master); master = -1; }
            if (PortName != null) { unlink(PortName); PortName = null; }
        }

        /// <summary>
        /// Number of bytes the tool has written that are waiting to be read.
        /// </summary>
        public int InCount
        {
            get
            {
                int n = 0;
                if (master < 0 || ioctl(master, FIONREAD, ref n) != 0) { return 0; }
                return n;
            }
        }

        /// <summary>
        /// Reads up to count waiting bytes; returns a byte[] (empty when nothing waits).
        /// </summary>
        public object ReadArray(int count)
        {
            int n = Math.Min(count, InCount);
            byte[] buf = new byte[Math.Max(n, 0)];
            if (n > 0)
            {
                int got = (int)read(master, buf, (IntPtr)n);
                if (got < n) { Array.Resize(ref buf, Math.Max(got, 0)); }
            }
            return buf;
        }

        /// <summary>
        /// Writes bytes to the tool.
        /// </summary>
        public void WriteArray(byte[] data)
        {
            if (master >= 0 && data != null && data.Length > 0)
            {
                write(master, data, (IntPtr)data.Length);
            }
        }
    }
}
