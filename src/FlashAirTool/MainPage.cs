using System;
using System.Drawing;
using System.Windows.Forms;

namespace FlashAirTool
{
    /// <summary>
    /// The main window: the card's drive.
    /// </summary>
    class MainPage : Form
    {
        private Label m_driveLabel;

        public MainPage()
        {
            Text = StringManager.GetMessage("ID_APPLICATION_NAME");
            ClientSize = new Size(480, 400);
            StartPosition = FormStartPosition.CenterScreen;

            m_driveLabel = new Label();
            m_driveLabel.AutoSize = true;
            m_driveLabel.Location = new Point(12, 12);
            Controls.Add(m_driveLabel);
            showDrives();
        }

        /// <summary>
        /// Names the card drive(s) that DriveManager found, or says that there is none.
        /// </summary>
        private void showDrives()
        {
            var drives = DriveManager.getInstance().getCardDrives();
            if (drives.Count > 0)
            {
                m_driveLabel.Text = StringManager.GetMessage("ID_MAIN_DRIVE_WIN") + " " + string.Join(", ", drives);
            }
            else
            {
                m_driveLabel.Text = StringManager.GetMessage("IDS_UNRECOGNIZED_SDCARD");
            }
        }
    }
}
