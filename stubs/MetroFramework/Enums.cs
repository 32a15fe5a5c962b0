// Stand-in for MetroFramework: the enums the program uses, with the values it uses.
namespace MetroFramework
{
    /// <summary>
    /// Label text sizes.
    /// </summary>
    public enum MetroLabelSize
    {
        Medium,
        Tall
    }

    /// <summary>
    /// Label text weights.
    /// </summary>
    public enum MetroLabelWeight
    {
        Regular,
        Bold
    }

    /// <summary>
    /// Text box text sizes.
    /// </summary>
    public enum MetroTextBoxSize
    {
        Medium,
        Tall
    }

    /// <summary>
    /// Accent color styles.
    /// </summary>
    public enum MetroColorStyle
    {
        Blue
    }
}

namespace MetroFramework.Drawing
{
    /// <summary>
    /// Form border styles.
    /// </summary>
    public enum MetroBorderStyle
    {
        None,
        FixedSingle
    }
}
