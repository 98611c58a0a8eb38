/*
 * Starts the application by attaching a UI-thread error handler, requiring licence acceptance, and
 * showing a splash screen while it connects to the iTunes COM library before running the main
 * form. If that connection fails, the error is reported, the splash closes, and the user gets a
 * message instead of the main form.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using belsaRix.Dialogs;

namespace belsaRix
{
    static class Program
    {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(App_ThreadException);
			System.Windows.Forms.Application.EnableVisualStyles();
			// This must run before any window is created, which is why it comes before the licence
			// dialog and the splash screen.
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            if (!Utils.AcceptedLicence())
            {
                LicenceAgreement license = new LicenceAgreement();
                license.ShowDialog();
                // Cancel, which closing the dialog window also gives, ends startup before any
                // message loop runs.
                if (license.DialogResult == DialogResult.Cancel)
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }
            }

			SplashScreen screen = new SplashScreen();
            screen.Show();
            // Forces the splash to paint now, because InitApplication blocks the UI thread before
            // the message loop starts.
            screen.Update();
            
			belsaRix mainForm = new belsaRix();

            try
            {
               mainForm = InitApplication(mainForm);
            }
            catch (Exception ex)
            {
                Utils.ReportError("Main", ex);
                ThrowITunesException(screen);
                return;
            }

            screen.Close();
			System.Windows.Forms.Application.Run(mainForm);
		}

        private static belsaRix InitApplication(belsaRix mainForm)
        {
            // Creating the COM object can throw, and Main catches that and shows the iTunes
            // message.
            iTunesLib.iTunesApp iTunesApp = new iTunesLib.iTunesAppClass();
            if (iTunesApp == null)
            {
                iTunesApp = new iTunesLib.iTunesAppClass();
            }
            if (iTunesApp != null)
            {
                mainForm.LoadITunesApp(iTunesApp);
                return mainForm;
            }
            else
            {
                throw new Exception("iTunes is null");
            }
        }

        private static void ThrowITunesException(SplashScreen screen)
        {
            screen.Close();
            MessageBox.Show("To run this program iTunes version 7.4 or higher needs to be running on your computer.  You can get iTunes for free on apple.com", "belsaRix");
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Catches exceptions left unhandled on the UI thread once the message loop runs, then logs
        /// them, tells the user and shuts down.
        /// </summary>
        private static void App_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Utils.ReportError("App", e.Exception);
            MessageBox.Show("Unknown error occured.  Application will close.", "belsaRix");
            System.Windows.Forms.Application.Exit();
        }
	}
}
