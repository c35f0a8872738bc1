// Stand-in for iTextSharp 5 over PdfPig: only what the program calls.
using System;

namespace iTextSharp.text.exceptions
{
    /// <summary>
    ///     Thrown by <see cref="iTextSharp.text.pdf.PdfReader" /> when a file can be read but its
    ///     content is not a PDF that PdfPig can open.
    /// </summary>
    public class InvalidPdfException : Exception
    {
        /// <summary>Creates the exception with a message and the PdfPig error behind it.</summary>
        /// <param name="message">What was wrong with the file.</param>
        /// <param name="innerException">The error PdfPig raised.</param>
        public InvalidPdfException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
