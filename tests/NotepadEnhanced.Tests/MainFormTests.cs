using System.Linq;
using System.Windows.Forms;

using NotepadEnhanced.GUI.Forms;
using Xunit;

namespace NotepadEnhanced.Tests
{
    public class MainFormTests
    {
        public MainFormTests()
        {
            // UserSettings.Instance is shared by every test, so values left by an earlier test are
            // reset first.
            UserSettings.Instance.Reset();
            RecentFileQue.Initialize();
        }

        [Fact]
        public void StartOpensATabOfEachFileWithItsLineNumbers()
        {
            var first = TestUi.WriteTempFile("first.txt", "one\ntwo");
            var second = TestUi.WriteTempFile("second.txt", "three");

            using (var main = new MainForm(new[] { first, second }))
            {
                var tabs = TestUi.Field<TabControl>(main, "tabControl");
                // Each tab keeps its file name in Tag, in the order the files were given.
                Assert.Equal(new[] { "first.txt", "second.txt" }, tabs.TabPages.Cast<TabPage>().Select(p => (string)p.Tag));
                Assert.Equal(new[] { "one\ntwo", "three" }, main.PlainTextBoxes.Select(b => b.Text));
                Assert.Equal(2, main.LineNumberStrips.Count());
                // The box of the last file opened becomes the active one.
                Assert.Same(main.PlainTextBoxes.Last(), main.PtbActive);
            }

            // With no files, the form still opens one empty tab, because AddTabOnStart is true
            // after Reset.
            using (var main = new MainForm(new string[0]))
                Assert.Equal(string.Empty, main.PlainTextBoxes.Single().Text);
        }

        [Fact]
        public void TrackedCaretShowsLineAndColumnOnTheSelectedTabOnly()
        {
            var file = TestUi.WriteTempFile("notes.txt", "ab\ncd");

            using (var main = new MainForm(new[] { file }))
            {
                main.Show();
                var page = TestUi.Field<TabControl>(main, "tabControl").SelectedTab;
                main.TrackCaretOnTabControl = true;
                main.PtbActive.Select(4, 0);
                Assert.Equal("notes.txt (2:2)", page.Text);

                main.TrackCaretOnTabControl = false;
                Assert.Equal("notes.txt", page.Text);
            }
        }
    }
}
