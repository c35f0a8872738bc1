using System.Drawing;

namespace NotepadEnhanced.Helpers
{
    /// <summary>
    /// Extension methods for the settings the preferences show.
    /// </summary>
    internal static class Extensions
    {
        /// <summary>
        /// The font's name and point size, and its style when it is not regular, e.g.
        /// "Consolas, 10pt, Bold".
        /// </summary>
        public static string GetBasicInfo(this Font font)
        {
            var info = string.Format("{0}, {1}pt", font.Name, font.SizeInPoints);
            return font.Style == FontStyle.Regular ? info : info + ", " + font.Style;
        }

        /// <summary>
        /// The colour as the Win32 RGB value that ColorDialog.CustomColors takes.
        /// </summary>
        public static int ToRgb(this Color color)
        {
            return ColorTranslator.ToWin32(color);
        }
    }
}
