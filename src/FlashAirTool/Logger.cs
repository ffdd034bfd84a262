using System;
using System.IO;

namespace FlashAirTool
{
    /// <summary>
    /// The program's log: one file in the user's local application-data folder, opened once at
    /// start and closed when the main window has closed.
    /// </summary>
    static class Logger
    {
        static StreamWriter m_writer;

        /// <summary>
        /// Opens &lt;name&gt;.log in the local application-data folder for appending.
        /// </summary>
        /// <param name="name">Log file name without its extension</param>
        public static void openLogFile(string name)
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Directory.CreateDirectory(dir);
            FileStream stream = new FileStream(Path.Combine(dir, name + ".log"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            m_writer = new StreamWriter(stream);
            m_writer.AutoFlush = true;
        }

        /// <summary>
        /// Writes one line: the time, the level and the message.
        /// </summary>
        /// <param name="level">Log level (1 for errors)</param>
        /// <param name="message">Message text</param>
        public static void output(int level, string message)
        {
            m_writer.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [" + level + "] " + message);
        }

        /// <summary>
        /// Closes the log file.
        /// </summary>
        public static void closeLogFile()
        {
            m_writer.Close();
            m_writer = null;
        }
    }
}
