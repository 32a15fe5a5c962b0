using System;
using System.Windows.Forms;

namespace Sellera.Helpers
{
    /// <summary>
    /// KeyPress callbacks to validate input.
    /// </summary>
    public static partial class KeyPressHandlers
    {
        public static void FloatingNumberOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.', '-' and control keys get through; the position and count of '.'
            // and '-' are not checked.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;
        }

        public static void Integer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-casing does not change digits, so the outcome is the same as without it.
            e.KeyChar = char.ToUpper(e.KeyChar);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        public static void Phone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits and '+' for international numbers.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '+')
                e.Handled = true;
        }

        /// <summary>
        /// Where the wheel event is raised with HandledMouseEventArgs, marking it handled stops
        /// scrolling from changing the value; Mono raises plain MouseEventArgs, which are left be.
        /// </summary>
        public static void DoNothing_MouseWheel(object sender, EventArgs e)
        {
            if (e is HandledMouseEventArgs wheel)
                wheel.Handled = true;
        }
    }
}
