using System;
using System.Windows.Forms;

namespace Sellera.Helpers
{
    /// <summary>
    /// Miscellaneous extensions for .NET framework.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Abstracts UI updates for thread-safety of complex components such as charts.
        /// </summary>
        /// <param name="control">Control in context.</param>
        /// <param name="action">The code to run.</param>
        public static void ThreadSafeInvoke(this Control control, Action action)
        {
            // Invoke blocks the calling thread until the UI thread has run the action.
            if (control.InvokeRequired)
            {
                // ReSharper disable once RedundantNameQualifier
                control.Invoke(new MethodInvoker(() => { action?.Invoke(); }));
                return;
            }

            action?.Invoke();
        }
    }
}
