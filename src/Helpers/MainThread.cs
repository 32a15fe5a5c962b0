using System;
using System.Windows.Forms;

namespace Sellera.Helpers
{
    /// <summary>
    /// Abstracts functions from the Android paradigm.
    /// </summary>
    public static class MainThread
    {
        /// <summary>
        /// The main UI form.
        /// </summary>
        private static Control mainForm;



        /// <summary>
        /// Executes on foreground.
        /// </summary>
        /// <param name="action">The action to execute.</param>
        public static void BeginInvokeOnMainThread(Action action)
        {
            // Despite the name this runs synchronously via Invoke, so callers off the UI thread
            // wait for the action to finish.
            mainForm.ThreadSafeInvoke(action);
        }

        /// <summary>
        /// Acquires the main form as the variable.
        /// </summary>
        /// <param name="mainForm">Main form.</param>
        public static void Initialize(Control mainForm)
        {
            MainThread.mainForm = mainForm;
        }
    }
}
