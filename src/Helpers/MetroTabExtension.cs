/*
 * Extends the MetroFramework tab control with removal of a page by its key, moving selection to
 * the first tab beforehand.
 */
using MetroFramework.Controls;

namespace Sellera.Helpers
{
    /// <summary>
    /// Extends <see cref="MetroTabControl"/>.
    /// </summary>
    public static class MetroTabExtension
    {
        public static void RemoveTab(this MetroTabControl control, string name)
        {
            // Unknown keys return early, leaving the selection untouched.
            if (!control.TabPages.ContainsKey(name))
                return;
            control.SelectedIndex = 0;
            control.TabPages.RemoveByKey(name);
        }
    }
}
