using System;
using System.Collections.Generic;
using System.IO;

namespace FlashAirTool
{
    /// <summary>
    /// Finds the drives that hold a wireless SD card; one instance is shared by the program.
    /// </summary>
    class DriveManager
    {
        static DriveManager m_instance = new DriveManager();
        private List<string> m_cardDrives = new List<string>();

        private DriveManager()
        {
        }

        /// <summary>
        /// Gets the shared instance.
        /// </summary>
        public static DriveManager getInstance()
        {
            return m_instance;
        }

        /// <summary>
        /// Looks for the card's drives again: each ready drive whose root holds SD_WLAN/CONFIG.
        /// </summary>
        public void init()
        {
            m_cardDrives.Clear();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady && File.Exists(Path.Combine(drive.RootDirectory.FullName, "SD_WLAN", "CONFIG")))
                {
                    m_cardDrives.Add(drive.Name);
                }
            }
        }

        /// <summary>
        /// Gets the card drives that init() found, by name.
        /// </summary>
        public List<string> getCardDrives()
        {
            return m_cardDrives;
        }
    }
}
