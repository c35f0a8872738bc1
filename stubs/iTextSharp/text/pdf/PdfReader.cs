// Stand-in for iTextSharp 5 over PdfPig: only what the program calls.
using System;
using System.IO;
using iTextSharp.text.exceptions;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace iTextSharp.text.pdf
{
    /// <summary>
    ///     Opens a PDF file for text extraction. The file is read into memory at once, so no file
    ///     handle stays open; the parsing is done by PdfPig.
    /// </summary>
    public class PdfReader
    {
        private PdfDocument _document;
        private readonly int _numberOfPages;

        /// <summary>Opens and parses the PDF file at <paramref name="fileName" />.</summary>
        /// <param name="fileName">Path of the PDF file.</param>
        /// <exception cref="InvalidPdfException">The file's content is not a readable PDF.</exception>
        /// <exception cref="IOException">The file cannot be read (e.g. it does not exist).</exception>
        public PdfReader(string fileName)
        {
            // Read first so that I/O errors (missing file, no access) keep their ordinary types;
            // everything that fails after this point is about the content.
            var bytes = File.ReadAllBytes(fileName);
            try
            {
                _document = PdfDocument.Open(bytes);
                _numberOfPages = _document.NumberOfPages;
            }
            catch (Exception ex)
            {
                Close();
                throw new InvalidPdfException("Not a valid PDF file: " + ex.Message, ex);
            }
        }

        /// <summary>The number of pages in the document. Stays readable after <see cref="Close" />.</summary>
        public int NumberOfPages
        {
            get { return _numberOfPages; }
        }

        /// <summary>Releases the parsed document. Calling it again does nothing.</summary>
        public void Close()
        {
            if (_document != null)
            {
                _document.Dispose();
                _document = null;
            }
        }

        /// <summary>
        ///     Nothing to do: PdfPig builds page text from the page content stream only, so the text
        ///     of annotations (their contents and appearance streams) never reaches extraction.
        /// </summary>
        public void RemoveAnnotations()
        {
        }

        /// <summary>
        ///     Nothing to do: form fields are widget annotations whose values and appearance streams
        ///     PdfPig keeps out of page text, so field text never reaches extraction.
        /// </summary>
        public void RemoveFields()
        {
        }

        /// <summary>
        ///     Nothing to do: usage rights only unlock editing features in Adobe Reader, and this
        ///     reader neither edits nor writes the document.
        /// </summary>
        public void RemoveUsageRights()
        {
        }

        /// <summary>
        ///     Nothing to do: PdfPig parses objects lazily, on first use, so unused objects are never
        ///     loaded, and this reader never writes the document back.
        /// </summary>
        public void RemoveUnusedObjects()
        {
        }

        /// <summary>Gets a page from PdfPig for the text extractor.</summary>
        /// <param name="pageNumber">1-based page number.</param>
        internal Page GetPage(int pageNumber)
        {
            if (_document == null)
            {
                throw new ObjectDisposedException(nameof(PdfReader));
            }

            if (pageNumber < 1 || pageNumber > _numberOfPages)
            {
                throw new ArgumentOutOfRangeException(nameof(pageNumber), pageNumber,
                    "Page number must be between 1 and " + _numberOfPages + ".");
            }

            return _document.GetPage(pageNumber);
        }
    }
}
