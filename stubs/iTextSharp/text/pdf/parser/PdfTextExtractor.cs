// Stand-in for iTextSharp 5 over PdfPig: only what the program calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.WordExtractor;

namespace iTextSharp.text.pdf.parser
{
    /// <summary>Extracts the text of a page in reading order.</summary>
    public static class PdfTextExtractor
    {
        /// <summary>
        ///     Returns the text of one page: the page's words (found by PdfPig) are grouped into lines
        ///     by their baselines, lines run top to bottom, words left to right, words are separated by
        ///     one space, and each line ends with "\n", so pages appended one after another keep their lines apart.
        /// </summary>
        /// <param name="reader">An open reader.</param>
        /// <param name="pageNumber">1-based page number.</param>
        public static string GetTextFromPage(PdfReader reader, int pageNumber)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            var page = reader.GetPage(pageNumber);
            var words = page.GetWords(NearestNeighbourWordExtractor.Instance)
                .Where(w => !string.IsNullOrWhiteSpace(w.Text) && w.Letters.Count > 0)
                .OrderByDescending(Baseline)
                .ThenBy(w => w.BoundingBox.Left);

            var lines = new List<List<Word>>();
            var lineBaseline = 0.0;
            var lineSize = 0.0;
            foreach (var word in words)
            {
                var size = Size(word);

                // A word joins the current line when its baseline is within half the font size of
                // the line's first baseline; this keeps super- and subscripts on their line.
                if (lines.Count > 0 && lineBaseline - Baseline(word) <= Math.Max(lineSize, size) / 2)
                {
                    lines[lines.Count - 1].Add(word);
                    lineSize = Math.Max(lineSize, size);
                }
                else
                {
                    lines.Add(new List<Word> { word });
                    lineBaseline = Baseline(word);
                    lineSize = size;
                }
            }

            return string.Concat(lines.Select(line =>
                string.Join(" ", line.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text)) + "\n"));
        }

        private static double Baseline(Word word)
        {
            return word.Letters[0].StartBaseLine.Y;
        }

        private static double Size(Word word)
        {
            // The font size as drawn; the glyph box height stands in if PdfPig has none.
            var pointSize = word.Letters.Max(l => l.PointSize);
            return pointSize > 0 ? pointSize : word.BoundingBox.Height;
        }
    }
}
