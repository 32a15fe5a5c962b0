// Stand-in for MetroFramework: its controls as the plain Windows Forms controls they extend.
// Metro-only properties are kept so the designer code compiles; they change nothing.
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Forms
{
    /// <summary>
    /// A form in the Metro look.
    /// </summary>
    public class MetroForm : Form
    {
        public MetroBorderStyle BorderStyle { get; set; }

        public bool Resizable { get; set; }
    }
}

namespace MetroFramework.Controls
{
    /// <summary>
    /// A label in the Metro look.
    /// </summary>
    public class MetroLabel : Label
    {
        public bool CustomBackground { get; set; }

        public bool CustomForeColor { get; set; }

        public MetroLabelSize FontSize { get; set; }

        public MetroLabelWeight FontWeight { get; set; }
    }

    /// <summary>
    /// A button in the Metro look; the program reads Highlight back as a state of its own.
    /// </summary>
    public class MetroButton : Button
    {
        public bool Highlight { get; set; }
    }

    /// <summary>
    /// A panel with Metro scroll bars.
    /// </summary>
    public class MetroPanel : Panel
    {
        public bool HorizontalScrollbar { get; set; }

        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbar { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }
    }

    /// <summary>
    /// A tab control in the Metro look.
    /// </summary>
    public class MetroTabControl : TabControl
    {
    }

    /// <summary>
    /// A tab page with Metro scroll bars.
    /// </summary>
    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }
    }

    /// <summary>
    /// A user control in the Metro look.
    /// </summary>
    public class MetroUserControl : UserControl
    {
    }

    /// <summary>
    /// A text box in the Metro look; PromptText is drawn by whoever extends it.
    /// </summary>
    public class MetroTextBox : TextBox
    {
        public bool CustomBackground { get; set; }

        public MetroTextBoxSize FontSize { get; set; }

        public string PromptText { get; set; }
    }

    /// <summary>
    /// A combo box in the Metro look.
    /// </summary>
    public class MetroComboBox : ComboBox
    {
    }
}
