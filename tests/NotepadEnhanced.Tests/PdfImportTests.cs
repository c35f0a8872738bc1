using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

using iTextSharp.text.pdf;
using NotepadEnhanced.GUI.Forms;
using NotepadEnhanced.Helpers;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace NotepadEnhanced.Tests
{
    public class PdfImportTests
    {
        public PdfImportTests()
        {
            // BackgroundWorker posts its completion to the context current when it starts. Without
            // a Windows Forms context, the handlers would not run on this thread while PumpUntil
            // pumps.
            TestUi.UseWindowsFormsContext();
        }

        [Fact]
        public void ParsingTurnsAllPagesOrARangeIntoText()
        {
            var pdf = WriteThreePagePdf();

            // Every extracted line ends in "\n", including the last line of the last page.
            Assert.Equal("Page 1 first\nsecond of 1\nPage 2 first\nsecond of 2\nPage 3 first\nsecond of 3\n",
                Parse(pdf, null));
            // A range from page 2 to the last page leaves out page 1 entirely.
            Assert.Equal("Page 2 first\nsecond of 2\nPage 3 first\nsecond of 3\n", Parse(pdf, 2));
        }

        [Fact]
        public void AFailedExtractionIsShownAndKeepsTheFormOpen()
        {
            // Page 2 names a font its resources lack, which PdfPig cannot read.
            var latin1 = Encoding.GetEncoding(28591);
            var pdf = WriteThreePagePdf();
            // Latin-1 maps each byte to one char and back, so the rest of the file survives the
            // round trip unchanged.
            var text = latin1.GetString(File.ReadAllBytes(pdf));
            // The second "/F1 " after "/Resources" is the reference altered here. The replacement
            // has the same four characters, so the byte offsets in the cross-reference table stay
            // valid.
            var page2 = text.IndexOf("/F1 ", text.IndexOf("/F1 ", text.IndexOf("/Resources")) + 1);
            File.WriteAllBytes(pdf, latin1.GetBytes(text.Remove(page2, 4).Insert(page2, "/F9 ")));

            using (var form = new PdfParsingForm())
            {
                TestUi.SetField(form, "_pdfFileName", pdf);
                TestUi.SetField(form, "_pdfReader", new PdfReader(pdf));
                var worker = TestUi.Field<BackgroundWorker>(form, "backgroundWorker");

                // Exactly one message box must appear. It is answered with OK.
                Assert.Equal(1, TestUi.AnswerMessageBoxes(DialogResult.OK, () =>
                {
                    TestUi.Call(form, "btnBeginParsing_Click", null, null);
                    TestUi.PumpUntil(() => !worker.IsBusy);
                }));
                // DialogResult stays None after the failure, so the form does not close.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.False(TestUi.Field<Button>(form, "btnBeginParsing").Enabled);
            }
        }

        [Fact]
        public void CleanupsRewriteTheParsedText()
        {
            // Runs of spaces and runs of tabs each shrink to one, and blank lines are left alone.
            Assert.Equal("a b\tc\n\n\nd", Cleanup("a   b\t\t\tc\n\n\nd", "chkRemoveSpaces", "chkRemoveTabbing"));
            // Characters outside ASCII are dropped, not replaced.
            Assert.Equal("caf", Cleanup("caf\u00e9", "chkRemoveExtended"));
            // A letter is capitalized at the start and after ". ", "! " or "? ". With no space, as
            // in "?four", it is left as it is.
            Assert.Equal("One. Two! Three?four", Cleanup("one. two! three?four", "chkCapitalize"));
            // Single deduction turns any run of line breaks into one; double turns it into two.
            Assert.Equal("a\nb", Cleanup("a\n\n\nb", "radioDeduceSingle"));
            Assert.Equal("a\n\nb", Cleanup("a\n\n\n\nb", "radioDeduceDouble"));
            // Each "\r" and each "\n" becomes a space, so "\r\n" leaves two spaces.
            Assert.Equal("a  b c", Cleanup("a\r\nb\nc", "radioRemoveAll"));
        }

        [Fact]
        public void StringOpsFixChaptersAndCapitalizeSentences()
        {
            // A CHAPTER that ends a line is removed with the spaces before it, also at the end of
            // the text. One that starts a line stays.
            Assert.Equal("the end\nCHAPTER two\nnext", StringOps.FixChapterInstances("the end   CHAPTER\nCHAPTER two\nnext CHAPTER"));
            Assert.Equal("line\r\nnext", StringOps.FixChapterInstances("line CHAPTER\r\nnext"));
            // A leading quote is skipped, and the letter after a newline is capitalized.
            Assert.Equal("\"Hi. Yes? No!\nOk.not", StringOps.CapitalizeFirstLetterInSentences("\"hi. yes? no!\nok.not"));
        }

        /// <summary>
        /// Runs the form's own parsing on the file, over all pages or from the given page to the
        /// last.
        /// </summary>
        private static string Parse(string pdf, int? fromPage)
        {
            using (var form = new PdfParsingForm())
            {
                var reader = new PdfReader(pdf);
                TestUi.SetField(form, "_pdfFileName", pdf);
                TestUi.SetField(form, "_pdfReader", reader);
                if (fromPage.HasValue)
                {
                    TestUi.Field<RadioButton>(form, "radioRange").Checked = true;
                    // Maximum is raised before Value, because NumericUpDown throws on a Value
                    // above its Maximum.
                    TestUi.Field<NumericUpDown>(form, "nudFromPage").Maximum = reader.NumberOfPages;
                    TestUi.Field<NumericUpDown>(form, "nudToPage").Maximum = reader.NumberOfPages;
                    TestUi.Field<NumericUpDown>(form, "nudFromPage").Value = fromPage.Value;
                    TestUi.Field<NumericUpDown>(form, "nudToPage").Value = reader.NumberOfPages;
                }

                TestUi.Call(form, "btnBeginParsing_Click", null, null);
                // DialogResult.OK is the form's sign that parsing finished and PdfText is filled.
                TestUi.PumpUntil(() => form.DialogResult == DialogResult.OK);
                Assert.Equal(Path.GetFileName(pdf), form.PdfSafeFileName);
                return form.PdfText;
            }
        }

        private static string Cleanup(string text, params string[] options)
        {
            using (var form = new PdfParsingForm())
            {
                TestUi.Field<CheckBox>(form, "chkParsingErrors").Checked = false;
                foreach (var option in options)
                {
                    var box = TestUi.Field<ButtonBase>(form, option);
                    // CheckBox and RadioButton each declare Checked, and ButtonBase does not, so
                    // the property is set through reflection.
                    box.GetType().GetProperty("Checked").SetValue(box, true);
                }

                TestUi.SetField(form, "_pdfText", text);
                TestUi.Call(form, "PerformSelectedCleanups");
                return form.PdfText;
            }
        }

        private static string WriteThreePagePdf()
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (var page = 1; page <= 3; page++)
            {
                var pdfPage = builder.AddPage(PageSize.A4);
                // The two lines sit 20 points apart on each page. The expected text depends on
                // this order.
                pdfPage.AddText("Page " + page + " first", 12, new PdfPoint(72, 720), font);
                pdfPage.AddText("second of " + page, 12, new PdfPoint(72, 700), font);
            }

            // A random name keeps concurrent or repeated runs from sharing a file.
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            File.WriteAllBytes(path, builder.Build());
            return path;
        }
    }
}
