using System.Windows.Forms;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A <see cref="MetroComboBox"/> with no hover highlight, whose text can also be typed.
    /// </summary>
    public class MetroComboBoxNoHover : MetroComboBox
    {
        public MetroComboBoxNoHover()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
        }
    }
}
