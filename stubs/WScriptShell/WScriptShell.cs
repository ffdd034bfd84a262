// Stand-in for the Windows Script Host shell object ("WScript.Shell"), which Windows makes
// through COM: under Mono, CreateObject makes this class, found by its ProgId in the program's
// folder. Only CreateShortcut is here; its shortcut keeps what is set and Save writes it as plain
// text lines.
using System.IO;
using System.Runtime.InteropServices;
using IWshRuntimeLibrary;

namespace WScriptShell
{
    [ProgId("WScript.Shell")]
    public class WshShell
    {
        /// <summary>
        /// Gets a shortcut for the path; the file is written only when Save is called.
        /// </summary>
        public object CreateShortcut(string path)
        {
            return new WshShortcut(path);
        }
    }

    public class WshShortcut : IWshShortcut
    {
        private string m_fullName;

        public WshShortcut(string fullName)
        {
            m_fullName = fullName;
            Arguments = "";
            Description = "";
            TargetPath = "";
            WindowStyle = 1;
        }

        public string FullName
        {
            get { return m_fullName; }
        }

        public string Arguments { get; set; }
        public string Description { get; set; }
        public string TargetPath { get; set; }
        public int WindowStyle { get; set; }

        /// <summary>
        /// Writes the shortcut file: one "Name=value" line for each of its properties.
        /// </summary>
        public void Save()
        {
            System.IO.File.WriteAllLines(m_fullName, new string[] {
                "FullName=" + m_fullName,
                "TargetPath=" + TargetPath,
                "Arguments=" + Arguments,
                "Description=" + Description,
                "WindowStyle=" + WindowStyle });
        }
    }
}
