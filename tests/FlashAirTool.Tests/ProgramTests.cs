/*
 * Runs Program.Main on its own STA thread and ends its message loop from an Application.Idle
 * handler once the main window is up, then checks the language, the card drive and the drive
 * label. The single-instance test holds the program's mutex first and checks that no window opened
 * and the log did not grow. The error test opens the log itself, throws a real exception and reads
 * both the log and the dialog's text.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FlashAirTool.Tests
{
    /// <summary>
    /// The start: Program.Main as a user starts it, the single-instance check, the unexpected-error
    /// path and the message lookup.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Holding a mutex of this name is what makes Main act as if another copy is running.
        /// </summary>
        const string MUTEX_NAME = "Global\\{59CD11B0-3264-4b40-AF4E-64B05242B12E}";

        static string logPath()
        {
            // The file that Logger.openLogFile("FlashAirTool") appends to.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FlashAirTool.log");
        }

        static void runMain()
        {
            TestHelpers.call(typeof(Program), null, "Main");
        }

        [Fact]
        public void Main_ShowsTheCardDriveInTheLanguageOfTheFolderBesideTheProgram()
        {
            string language = Path.Combine(Application.StartupPath, "de");
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            string shortcut = Path.Combine(desktop, StringManager.GetMessage("ID_APPLICATION_NAME") + ".lnk");
            // With a shortcut on the desktop, the main window asks nothing.
            bool madeShortcut = !File.Exists(shortcut);
            Directory.CreateDirectory(desktop);
            // Appending nothing makes the file when it is missing and leaves an existing one as it
            // was.
            File.AppendAllText(shortcut, "");
            Directory.CreateDirectory(language);
            string driveLine = null;
            EventHandler idle = null;
            // Runs once the message loop goes idle: reads the drive label, unhooks itself so it
            // runs only once, and exits the loop so Main returns.
            idle = (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is MainPage)
                    {
                        driveLine = TestHelpers.field<Label>(form, "m_driveLabel").Text;
                    }
                }
                Application.Idle -= idle;
                Application.Exit();
            };
            try
            {
                // Windows Forms needs a single-threaded apartment thread for its message loop.
                TestHelpers.runOnSta(() =>
                {
                    Application.Idle += idle;
                    runMain();
                });
            }
            finally
            {
                Directory.Delete(language);
                if (madeShortcut)
                {
                    File.Delete(shortcut);
                }
            }

            Assert.Equal("de", Program.lang);
            var drives = DriveManager.getInstance().getCardDrives();
            // The machine must have exactly one ready drive whose root holds SD_WLAN/CONFIG.
            Assert.Single(drives);
            Assert.True(File.Exists(Path.Combine(drives[0], "SD_WLAN", "CONFIG")));
            Assert.Equal("Card drive: " + drives[0], driveLine);
        }

        [Fact]
        public void Main_ReturnsAtOnceWhileAnotherCopyHoldsTheMutex()
        {
            // -1 marks a missing log file; an unchanged length shows that Main returned before
            // writing anything.
            long logLength = File.Exists(logPath()) ? new FileInfo(logPath()).Length : -1;
            bool created;
            using (Mutex other = new Mutex(true, MUTEX_NAME, out created))
            {
                TestHelpers.runOnSta(runMain);
                // A mutex belongs to the thread that took it, so it is released here on the test
                // thread, before disposal.
                other.ReleaseMutex();
            }

            Assert.Empty(Application.OpenForms);
            Assert.Equal(logLength, File.Exists(logPath()) ? new FileInfo(logPath()).Length : -1);
        }

        [Fact]
        public void ErrorDialog_LogsTheErrorAndShowsIt()
        {
            Exception error;
            try
            {
                // Throwing fills StackTrace, which the log must contain; an exception that was
                // never thrown has a null one.
                throw new InvalidOperationException("card went away");
            }
            catch (Exception e)
            {
                error = e;
            }
            string shown = null;
            EventHandler idle = null;
            // Idle can come before the dialog shows, so the handler unhooks only once it finds a
            // From_Dialog, then closes it to end the dialog.
            idle = (sender, e) =>
            {
                Form dialog = null;
                foreach (Form form in Application.OpenForms)
                {
                    dialog = form is From_Dialog ? form : dialog;
                }
                if (dialog != null)
                {
                    Application.Idle -= idle;
                    shown = TestHelpers.field<TextBox>(dialog, "m_messageBox").Text;
                    dialog.Close();
                }
            };
            // error_dialog writes through Logger, whose writer exists only after openLogFile.
            Logger.openLogFile("FlashAirTool");
            try
            {
                TestHelpers.runOnSta(() =>
                {
                    Application.Idle += idle;
                    Program.error_dialog(new ThreadExceptionEventArgs(error));
                });
            }
            finally
            {
                Logger.closeLogFile();
            }

            string log = TestHelpers.readShared(logPath());
            // Level 1 marks the error line.
            Assert.Contains("[1] " + Program.UNEXPECTED_ERR_MSG, log);
            Assert.Contains("{Exception Message : card went away}", log);
            Assert.Contains(error.StackTrace, log);
            Assert.Contains("{Exception Message : card went away}", shown);
        }

        [Fact]
        public void GetMessage_GivesTheResourceTextOrNullForAnUnknownId()
        {
            Assert.Equal("Wireless LAN is off. Turn it on and try again.", StringManager.GetMessage("ID_ERR_WLANOFF_MESSAGE"));
            // An unknown ID gives null, not an exception.
            Assert.Null(StringManager.GetMessage("ID_NO_SUCH_MESSAGE"));
        }
    }
}
