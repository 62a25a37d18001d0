using System;
using System.IO;

namespace SyreMex
{
    /// <summary>
    /// A text log file in a folder (created when missing). Lines may come from the serial reader
    /// threads, so writing is locked.
    /// </summary>
    public class Logger
    {
        private readonly string path;
        private StreamWriter writer;
        private readonly object sync = new object();

        public Logger(string fileName, string directory)
        {
            path = Path.Combine(directory, fileName);
        }

        public bool isOpen
        {
            get { return writer != null; }
        }

        /// <summary>
        /// Opens the file for appending.
        /// </summary>
        public void Open()
        {
            lock (sync)
            {
                if (writer == null)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    writer = new StreamWriter(path, true);
                    writer.AutoFlush = true;
                }
            }
        }

        /// <summary>
        /// Writes text as one line, after the date and time when timestamp is true.
        /// </summary>
        public void AppendToLog(string text, bool timestamp)
        {
            lock (sync)
            {
                if (writer != null)
                {
                    writer.WriteLine(timestamp ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + text : text);
                }
            }
        }

        public void Close()
        {
            lock (sync)
            {
                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
            }
        }
    }
}
