using System.Drawing;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace Sellera.Helpers
{
    /// <summary>
    /// MetroFramework theme styles.
    /// </summary>
    public static class Styles
    {
        /// <summary>
        /// Accent colors.
        /// </summary>
        public static Color AccentColor => MetroPaint.GetStyleColor(StyleManager.Style);

        /// <summary>
        /// Error color.
        /// </summary>
        public static Color ErrorColor => Color.Crimson;

        /// <summary>
        /// Main color.
        /// </summary>
        public static Color MainColor => Color.White;



        /// <summary>
        /// The style manager.
        /// </summary>
        private static readonly MetroStyleManager StyleManager = new MetroStyleManager();



        /// <summary>
        /// Shortcut method to set appropriate fonts.
        /// </summary>
        /// <param name="size">Prolly LabelLarge or Small.</param>
        /// <param name="weight">Prolly just regular.</param>
        /// <returns></returns>
        public static Font GetMetroFont(MetroLabelSize size, MetroLabelWeight weight)
        {
            return MetroFonts.Label(size, weight);
        }
    }
}
