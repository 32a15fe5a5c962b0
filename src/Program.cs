/*
 * Starts the desktop application: it fixes the culture, configures Windows Forms rendering and
 * exception handling, starts App Center analytics and crash reporting, then blocks running the
 * main form.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Sellera.Forms;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace Sellera
{
    /// <summary>
    /// Main class for application.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Application entry point.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // US-English culture keeps '.' as the decimal separator whatever the machine locale.
            Application.CurrentCulture = CultureInfo.GetCultureInfo("en-US");

            // UI-thread exceptions are thrown rather than routed to a ThreadException handler.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AppCenter.Start("YOUR_APPCENTER_APP_SECRET",
                typeof(Analytics), typeof(Crashes));

            Application.Run(new MainForm());
        }
    }
}
