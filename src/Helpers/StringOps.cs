using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace NotepadEnhanced.Helpers
{
    /// <summary>
    /// Checks and cleanups of plain text.
    /// </summary>
    internal static class StringOps
    {
        private static readonly char[] ReservedFileNameChars = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        /// <summary>
        /// True for a character that can be typed into a file name. Control keys such as
        /// Backspace pass, so editing keys keep working.
        /// </summary>
        public static bool IsCharFileNameSafe(char c)
        {
            if (ReservedFileNameChars.Contains(c))
                return false;

            return char.IsControl(c) || !Path.GetInvalidFileNameChars().Contains(c);
        }

        /// <summary>
        /// Removes the word CHAPTER where it ends a line, with the spaces before it.
        /// </summary>
        public static string FixChapterInstances(string text)
        {
            return Regex.Replace(text, @" *\bCHAPTER(?=\r?$)", string.Empty, RegexOptions.Multiline);
        }

        /// <summary>
        /// Upper-cases the text's first letter and the first letter after a '.', '!' or '?'
        /// followed by white space.
        /// </summary>
        public static string CapitalizeFirstLetterInSentences(string text)
        {
            return Regex.Replace(text, @"(^[^\p{L}]*|[.!?]\s+)(\p{Ll})",
                m => m.Groups[1].Value + char.ToUpper(m.Groups[2].Value[0]));
        }
    }
}
