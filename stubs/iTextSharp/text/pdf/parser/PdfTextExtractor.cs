// Stand-in for iTextSharp 5 over PdfPig: only what the program calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Content;

namespace iTextSharp.text.pdf.parser
{
    /// <summary>Extracts the text of a page in reading order.</summary>
    public static class PdfTextExtractor
    {
        /// <summary>
        ///     Returns the text of one page: the page's letters (read by PdfPig) are grouped into lines
        ///     by their baselines, lines run top to bottom and letters left to right. The spaces the page
        ///     holds are kept as they are, a gap with no space in it becomes one space, and each line
        ///     ends with "\n", so pages appended one after another keep their lines apart.
        /// </summary>
        /// <param name="reader">An open reader.</param>
        /// <param name="pageNumber">1-based page number.</param>
        public static string GetTextFromPage(PdfReader reader, int pageNumber)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            var letters = reader.GetPage(pageNumber).Letters.OrderByDescending(Baseline);

            var lines = new List<List<Letter>>();
            var lineBaseline = 0.0;
            var lineSize = 0.0;
            foreach (var letter in letters)
            {
                var size = Size(letter);

                // A letter joins the current line when its baseline is within half the font size of
                // the line's first baseline; this keeps super- and subscripts on their line.
                if (lines.Count > 0 && lineBaseline - Baseline(letter) <= Math.Max(lineSize, size) / 2)
                {
                    lines[lines.Count - 1].Add(letter);
                    lineSize = Math.Max(lineSize, size);
                }
                else
                {
                    lines.Add(new List<Letter> { letter });
                    lineBaseline = Baseline(letter);
                    lineSize = size;
                }
            }

            var text = new StringBuilder();
            foreach (var line in lines)
            {
                Letter previous = null;
                foreach (var letter in line.OrderBy(l => l.StartBaseLine.X))
                {
                    // A gap wider than a fifth of the font size, with no space drawn in it, parts
                    // two words.
                    if (previous != null && !string.IsNullOrWhiteSpace(previous.Value)
                        && !string.IsNullOrWhiteSpace(letter.Value)
                        && letter.StartBaseLine.X - previous.EndBaseLine.X > Size(letter) / 5)
                    {
                        text.Append(' ');
                    }

                    text.Append(letter.Value);
                    previous = letter;
                }

                text.Append('\n');
            }

            return text.ToString();
        }

        private static double Baseline(Letter letter)
        {
            return letter.StartBaseLine.Y;
        }

        private static double Size(Letter letter)
        {
            // The font size as drawn; the glyph box height stands in if PdfPig has none.
            return letter.PointSize > 0 ? letter.PointSize : letter.BoundingBox.Height;
        }
    }
}
