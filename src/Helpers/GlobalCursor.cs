using System.Windows.Forms;

namespace Sellera.Helpers
{
    /// <summary>
    /// Fires based on serial port queue state.
    /// </summary>
    public static class GlobalCursor
    {
        /// <summary>
        /// Stops assigning event-based state as the cursor shape.
        /// </summary>
        private static bool locked;

        /// <summary>
        /// The main UI form.
        /// </summary>
        private static Control mainForm;



        /// <summary>
        /// Changes the lock state.
        /// </summary>
        /// <param name="state"></param>
        public static void ChangeCursorLock(bool state)
        {
            // Locking first sets the normal cursor, so a wait cursor does not stay stuck while
            // queue updates are ignored.
            if (state)
            {
                locked = true;
                mainForm.ThreadSafeInvoke(() => { mainForm.UseWaitCursor = false; });
            }
            else
            {
                locked = false;
            }
        }

        /// <summary>
        /// Acquires a reference to the main form.
        /// </summary>
        /// <param name="mainForm">Main form.</param>
        public static void Initialize(Control mainForm)
        {
            GlobalCursor.mainForm = mainForm;
        }

        /// <summary>
        /// Sets the cursor to standard shape.
        /// </summary>
        public static void Regular()
        {
            // Initialize must be called with the main form before the queue manager first runs, or
            // this throws.
            if (locked)
                return;
            mainForm.ThreadSafeInvoke(() => { mainForm.UseWaitCursor = false; });
        }

        /// <summary>
        /// Sets the cursor to the hourglass shape.
        /// </summary>
        public static void Waiting()
        {
            if (locked)
                return;
            mainForm.ThreadSafeInvoke(() => { mainForm.UseWaitCursor = true; });
        }
    }
}
