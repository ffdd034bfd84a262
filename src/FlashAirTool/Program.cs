/*
 * Starts the tool as a single instance guarded by a named system mutex, picks the interface
 * language from the satellite resource folders next to the executable, and then runs the main form
 * until it closes. Any unhandled exception on the UI thread is logged, shown once in a modal
 * dialog and ends the application. The log file is opened before the form runs and closed after
 * it, and the drive manager is initialised only after the culture has been set.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace FlashAirTool
{
    static class Program
    {
		const string MSG_INITIALIZE_NEWLINE = "\r\n";
        
		/// <summary>
		/// The "Global\" prefix makes the mutex visible across all Windows sessions, so a second
		/// copy started from another user session is also refused.
		/// </summary>
		const string m_MutexName = "Global\\{59CD11B0-3264-4b40-AF4E-64B05242B12E}";//mutex name
		/// <summary>
		/// The singleton is fetched when the class is first used, but its init call waits until
		/// Main has chosen the UI culture.
		/// </summary>
		private static DriveManager m_chkDrv = DriveManager.getInstance();
		public const string UNEXPECTED_ERR_MSG = "Unexpected error occurred.";
		/// <summary>
		/// Stays empty until Main stores the chosen culture name, for example "ja-JP".
		/// </summary>
		public static string lang = "";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
			// Initialisation process
			bool createdNew = false;
			Mutex mutex = null;
			try {
				// Asking for initial ownership means only the process that actually creates the
				// mutex owns it; an existing mutex sets createdNew to false.
				mutex = new Mutex(true, m_MutexName, out createdNew);
			} catch(UnauthorizedAccessException) {
				// Being denied access to an existing mutex is treated the same as another instance
				// already running.
				createdNew = false;
			}

			// A second instance skips everything here and exits silently after closing its handle.
			if(createdNew) {
				// Add log file
				Logger.openLogFile("FlashAirTool");

				// Both calls must come before any window is created.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

                //Handling of unhandled exceptions
                Application.ThreadException +=  new ThreadExceptionEventHandler(appThreadExceptionEventHandler);

                // The first language folder found in this fixed order wins, so with both "de" and
                // "fr" present the culture becomes "de"; with none, "en" is used.
                string strCurrentDir = Application.StartupPath;
                if (System.IO.Directory.Exists(strCurrentDir + "\\ja-JP"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\de"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\fr"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\fr-CA"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-CA");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\it"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("it");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\es"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\zh-CHS"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CHS");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\zh-CHT"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CHT");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\ko-KR"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko-KR");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\pl"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\en-GB"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\ru"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\tr"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("tr");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\ar-SA"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ar-SA");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\nl"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\el"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("el");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\pt"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt");
                }
                else if (System.IO.Directory.Exists(strCurrentDir + "\\es-MX"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX");
                }
                else
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                }
                lang = Thread.CurrentThread.CurrentUICulture.Name;
                m_chkDrv.init();
                // Blocks until the main form closes or Application.Exit is called from the
                // exception handler.
                Application.Run(new MainPage());
				//Dispose process
				mutex.ReleaseMutex();
				Logger.closeLogFile();
			}
			// The handle is closed on both paths; it is null only when the constructor threw.
			if(mutex != null) { mutex.Close(); }
		}

        public static void error_dialog(ThreadExceptionEventArgs e)
        {
            // The message and the stack trace each sit on their own line, joined by CRLF after the
            // fixed error text.
            Logger.output(1, UNEXPECTED_ERR_MSG + MSG_INITIALIZE_NEWLINE + " {Exception Message : " + e.Exception.Message + "}" + MSG_INITIALIZE_NEWLINE + " {Exception StackTrace : " + e.Exception.StackTrace + "}");
            string dial_str = UNEXPECTED_ERR_MSG + MSG_INITIALIZE_NEWLINE + " {Exception Message : " + e.Exception.Message + "}" + MSG_INITIALIZE_NEWLINE + " {Exception StackTrace : " + e.Exception.StackTrace + "}";
            From_Dialog error_dial = new From_Dialog(dial_str);
            error_dial.ErrorDialog();
			// ShowDialog does not dispose the form, so it is disposed explicitly afterwards.
			error_dial.ShowDialog();
			error_dial.Dispose();
        }
        private static void appThreadExceptionEventHandler(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                // Unsubscribing first means an exception thrown while the dialog is shown does not
                // re-enter this handler.
                Application.ThreadException -= new ThreadExceptionEventHandler(appThreadExceptionEventHandler);
                error_dialog(e);
            }
            finally
            {
                // Runs even if showing the dialog fails, so every unhandled UI exception ends the
                // application and Main continues with its cleanup.
                Application.Exit();
            }
        }

    }
}
