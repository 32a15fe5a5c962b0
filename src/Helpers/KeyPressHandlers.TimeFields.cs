using System.Windows.Forms;

namespace Sellera.Helpers
{
    /// <summary>
    /// Static KeyPress handlers shared by the numeric text boxes. Each one decides whether a
    /// keystroke reaches the control through e.Handled, and some also write the Text property
    /// directly.
    /// </summary>
    public static partial class KeyPressHandlers
    {
        /// <summary>
        /// Keeps a priority field to a single digit. Control keys such as Backspace are left to the
        /// control. After the switch, a key reaches the field only when the field is empty, and
        /// e.Handled is always forced to true at the end.
        /// </summary>
        public static void Priority_KeyPress(object sender, KeyPressEventArgs e)
        {
            object textField = (object)(sender as TextBox) ?? sender as ControlOverrides.MetroTextBoxItalicPrompt;

            SingleFieldValidation(ref textField, ref e);

            /* Null Pointer Exception Just In Case */
            if (textField == null || char.IsControl(e.KeyChar)) return;

            // The local copy is written back to the control after the switch, so any change to it
            // inside the switch replaces the field text.
            var text = ((Control)textField).Text;
            switch (e.KeyChar)
            {
                case '4':
                    // The key '4' only counts while the field is empty. Otherwise it is refused
                    // like any other second digit.
                    if (((Control)textField).Text.Length > 0) break;
                    {
                        e.Handled = false;
                        /* Text number must be between 0 and 4*/
                        break;
                    }
                case '0':
                    // With an empty field and an accepted key, '0' is left for the empty-field
                    // append below, so the text becomes "0".
                    if (text.Length == 0 && !e.Handled)
                    {
                        e.Handled = false;
                        /* if text is empty and handled is true don't add 0*/
                    }
                    else
                    {
                        // A '0' typed into a non-empty field is refused like any other second
                        // digit, so the field keeps its single digit.
                        e.Handled = true;
                    }

                    break;
            }

            ((Control)textField).Text = text;
            /* Keypress not handled if control text is empty and e.Handled is false than add e.KeyChar to the control text*/
            if (string.IsNullOrEmpty(((Control)textField).Text))
            {
                if (!e.Handled) ((Control)textField).Text = ((Control)textField).Text + e.KeyChar;
            }

            // The control never inserts the key itself, because every accepted character was
            // already written to Text above.
            e.Handled = true;
        }

        /// <summary>
        /// Only checks that tokenType is one of the four known values and does nothing for any of
        /// them. Any other value throws.
        /// </summary>
        public static void Colon_KeyPress(object sender, KeyPressEventArgs e, TypeOfToken tokenType)
        {
            switch (tokenType)
            {
                case TypeOfToken.Hours:
                    break;
                case TypeOfToken.Minutes:
                    break;
                case TypeOfToken.MicroSeconds:
                    break;
                case TypeOfToken.Seconds:
                    break;
                default:
                    throw new System.Exception("tokenType outside range of enumeration.");
            }
        }

        /// <summary>
        /// Builds a time field one digit at a time for the given token. Control keys such as
        /// Backspace are left to the control. MultipleFieldValidation runs first, writes an
        /// accepted digit to Text itself and sets e.Handled, so the control never inserts the key
        /// again; the token cases below only refuse more.
        /// </summary>
        public static void Macro_KeyPress(object sender, KeyPressEventArgs e, TypeOfToken tokenType)
        {
            object textField = (object)(sender as TextBox) ?? sender as ControlOverrides.MetroTextBoxItalicPrompt;

            /* Null Pointer Exception Just In Case */
            if (textField == null || char.IsControl(e.KeyChar)) return;

            // This snapshot is taken before MultipleFieldValidation writes Text, so the checks
            // below see the text as it was before this key.
            var text = ((Control)textField).Text;

            switch (tokenType)
            {
                case TypeOfToken.Hours:
                    MultipleFieldValidation(ref textField, ref e);

                    if (text.Length == 0)
                    {
                        switch (e.KeyChar)
                        {
                            case '2':
                                {
                                    if (!e.Handled)
                                    {
                                        ((Control)textField).Text = ((Control)textField).Text + e.KeyChar;
                                    }
                                }
                                break;
                            default:
                                {
                                    // MultipleFieldValidation has already written or refused the
                                    // key.
                                    e.Handled = true;
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (text)
                        {
                            // After a leading "2", only the digits 0 to 3 are kept; a higher one is
                            // taken back out of the text that MultipleFieldValidation wrote.
                            case "2" when e.KeyChar > '3':
                                {
                                    ((Control)textField).Text = text;
                                }
                                break;
                            case "2":
                                {
                                    if (!e.Handled)
                                    {
                                        ((Control)textField).Text = ((Control)textField).Text + e.KeyChar;
                                    }
                                }
                                break;
                        }
                    }

                    break;
                case TypeOfToken.Minutes:
                    MultipleFieldValidation(ref textField, ref e);

                    if (text.Length == 0)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        switch (text)
                        {
                            // Any non-digit after "5" is refused.
                            case "5" when e.KeyChar > '9':
                            case "5" when e.KeyChar < '0':
                                {
                                    e.Handled = true;
                                }
                                break;
                            case "5":
                                {
                                    if (!e.Handled)
                                    {
                                        ((Control)textField).Text = ((Control)textField).Text + e.KeyChar;
                                    }
                                }
                                break;
                        }
                    }

                    break;
                case TypeOfToken.Seconds:
                    MultipleFieldValidation(ref textField, ref e);

                    if (text.Length == 0)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        switch (text)
                        {
                            case "5" when e.KeyChar > '9':
                            case "5" when e.KeyChar < '0':
                                {
                                    e.Handled = true;
                                }
                                break;
                            case "5":
                                {
                                    if (!e.Handled)
                                    {
                                        ((Control)textField).Text = ((Control)textField).Text + e.KeyChar;
                                    }
                                }
                                break;
                        }
                    }

                    break;
                case TypeOfToken.MicroSeconds:
                    MultipleFieldValidation(ref textField, ref e);

                    // Unlike the other tokens, there is no empty-text branch here, so the first
                    // key's fate is set only by MultipleFieldValidation.
                    switch (text)
                    {
                        case "9" when e.KeyChar > '9' || e.KeyChar < '0':
                            {
                                e.Handled = true;
                            }
                            break;
                        case "9":
                            {
                                if (!e.Handled)
                                {
                                    ((Control)textField).Text = ((Control)textField).Text + e.KeyChar;
                                }
                            }
                            break;
                    }

                    break;
                default:
                    throw new System.Exception("tokenType outside range of enumeration.");
            }
        }

        /// <summary>
        /// For any key but a digit or a control key such as Backspace, e.Handled is toggled, not
        /// set, so a flag that is already true becomes false again.
        /// </summary>
        public static void SingleFieldValidation(ref object textField, ref KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9')) e.Handled = !e.Handled;
        }

        /// <summary>
        /// Caps the field at two digits and refuses a leading '0' and any other key. An accepted
        /// digit is written straight into Text, and e.Handled is always set at the end, so the
        /// control never inserts the key a second time.
        /// </summary>
        public static void MultipleFieldValidation(ref object textField, ref KeyPressEventArgs e)
        {
            var text = ((Control)textField).Text;
            if (((Control)textField).Text.Length < 2)
            {
                // A first '0' toggles e.Handled instead of appending anything.
                if (text.Length == 0 && e.KeyChar == '0')
                {
                    /* Set Handled to true if text lenght is 0 and keypress key is 0 */
                    e.Handled = !e.Handled;
                }
                else
                {
                    if (!e.Handled && e.KeyChar >= '0' && e.KeyChar <= '9')
                    {
                        /* If  e.Handled not true AND textbox value is not 0 than add e.KeyChar on right side of the textField Text */
                        text += e.KeyChar;
                    }
                }
            }
            else
            {
                // A third key is refused.
                e.Handled = !e.Handled;
            }

            ((Control)textField).Text = text;
            e.Handled = true;
        }
    }
}
