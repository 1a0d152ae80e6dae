/*
 * Holds the default text settings as constants, and the FontFamily and FontSize properties return
 * those defaults.
 */
using System.Windows;
using System.Windows.Media;

namespace Welratra.Controller.Desktop {
    public static class FontInfo {
        public const string DefaultFontFamily           = "Segoe UI";
        public const TextRenderingMode DefaultRenderingMode = TextRenderingMode.ClearType;
        public const TextFormattingMode DefaultFormattingMode = TextFormattingMode.Display;
        public const double DefaultFontSize             = 12;
        /// <summary>
        /// With BlockLineHeight stacking, every line takes exactly this 14-unit height regardless
        /// of glyph sizes, which gives 2 units of spacing over the 12-unit font.
        /// </summary>
        public const double DefaultLineHeight           = 14;
        public const LineStackingStrategy DefaultLineStackingStrategy = LineStackingStrategy.BlockLineHeight;

        public static string FontFamily {
            get {
                return DefaultFontFamily;
            }
        }

        public static double FontSize {
            get {
                return DefaultFontSize;
            }
        }
    }
}
