// Stand-in for MetroFramework: the style manager, accent colors and fonts.
using System.ComponentModel;
using System.Drawing;

namespace MetroFramework
{
    /// <summary>
    /// Fonts of the Metro look.
    /// </summary>
    public static class MetroFonts
    {
        /// <summary>
        /// Segoe UI at 14 or 18 pixels, regular or bold.
        /// </summary>
        public static Font Label(MetroLabelSize size, MetroLabelWeight weight)
        {
            return new Font("Segoe UI", size == MetroLabelSize.Tall ? 18F : 14F,
                weight == MetroLabelWeight.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }
    }
}

namespace MetroFramework.Components
{
    /// <summary>
    /// Holds the accent style of the program.
    /// </summary>
    public class MetroStyleManager : Component
    {
        /// <summary>
        /// The accent style, blue.
        /// </summary>
        public MetroColorStyle Style { get; } = MetroColorStyle.Blue;
    }
}

namespace MetroFramework.Drawing
{
    /// <summary>
    /// Colors of the Metro look.
    /// </summary>
    public static class MetroPaint
    {
        /// <summary>
        /// The color of an accent style; blue is the only style here.
        /// </summary>
        public static Color GetStyleColor(MetroColorStyle style)
        {
            return Color.FromArgb(0, 174, 219);
        }
    }
}
