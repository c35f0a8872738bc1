using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using NotepadEnhanced.GUI.Controls;
using NotepadEnhanced.GUI.Forms;
using Xunit;

namespace NotepadEnhanced.Tests
{
    public class PreferencesTests
    {
        public PreferencesTests()
        {
            // The settings singleton outlives each test, so it is reset here. Turning off fading
            // means shown forms appear at once.
            UserSettings.Instance.Reset();
            UserSettings.Instance.FadeInForms = false;
            RecentFileQue.Initialize();
            // The list is emptied so each test can compare its exact contents.
            RecentFileQue.ClearRecentList();
        }

        [Fact]
        public void DialogChangesEveryStripAtOnceAndStoresTheRestOnClosing()
        {
            var first = TestUi.WriteTempFile("a.txt", "one");
            var second = TestUi.WriteTempFile("b.txt", "two");

            using (var main = new MainForm(new[] { first, second }))
            using (var preferences = new PreferenceForm(main))
            {
                main.Show();
                preferences.Show(main);

                TestUi.Field<NumericUpDown>(preferences, "nudNumberPadding").Value = 17;
                // Padding and style reach every open strip as soon as the control changes, before
                // the dialog closes.
                Assert.All(main.LineNumberStrips, strip => Assert.Equal(17, strip.NumberPadding));

                TestUi.Field<RadioButton>(preferences, "radioBoxed").PerformClick();
                Assert.All(main.LineNumberStrips, strip => Assert.Equal(LineNumberStyle.Boxed, strip.Style));

                TestUi.Field<TextBox>(preferences, "txtSigInsert").Text = "Signed";
                TestUi.Field<NumericUpDown>(preferences, "nudReadingWidth").Value = 750;
                TestUi.Field<CheckBox>(preferences, "chkAutoWordSelection").Checked = true;
                // The signature, reading width and word selection are stored only when the dialog
                // closes.
                preferences.Close();

                Assert.Equal("Signed", UserSettings.Instance.Signature);
                Assert.Equal(750, UserSettings.Instance.ReadingWidth);
                Assert.All(main.PlainTextBoxes, box => Assert.True(box.AutoWordSelection));
                main.Close();
            }
        }

        [Fact]
        public void RestoreDefaultsResetsTheStripsAndKeepsTheCulture()
        {
            // The language list is expected to offer Deutsch once this folder exists.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "de"));
            var file = TestUi.WriteTempFile("restore.txt", "text");

            using (var main = new MainForm(new[] { file }))
            using (var preferences = new PreferenceForm(main))
            {
                main.Show();
                preferences.Show(main);
                // The user picks Deutsch and declines the restart.
                var languages = TestUi.Field<ComboBox>(preferences, "comboLanguageSelect");
                // Choosing a language asks once to restart. The culture is stored even when the
                // answer is No.
                Assert.Equal(1, TestUi.AnswerMessageBoxes(DialogResult.No, () =>
                    languages.SelectedItem = CultureInfo.GetCultureInfo("de").NativeName));
                Assert.Equal("de", UserSettings.Instance.Culture);
                TestUi.Field<NumericUpDown>(preferences, "nudNumberPadding").Value = 7;
                TestUi.Field<RadioButton>(preferences, "radioBoxed").PerformClick();
                TestUi.Field<CheckBox>(preferences, "chkDockRight").Checked = true;
                // Setting Checked does not raise Click, so the handler is called directly.
                TestUi.Call(preferences, "chkDockRight_Click", null, EventArgs.Empty);
                Assert.All(main.LineNumberStrips, strip => Assert.True(strip.DockToRight));

                // Refilling the language list neither stores a culture nor asks to restart.
                Assert.Equal(0, TestUi.AnswerMessageBoxes(DialogResult.No, () =>
                    TestUi.Field<Button>(preferences, "btnRestore").PerformClick()));

                Assert.All(main.LineNumberStrips, strip =>
                {
                    Assert.Equal(4, strip.NumberPadding);
                    Assert.Equal(LineNumberStyle.OffsetColors, strip.Style);
                    Assert.False(strip.DockToRight);
                });
                Assert.Equal("de", UserSettings.Instance.Culture);
                // After a restore the signature box holds the user name, not the empty string
                // Reset stores.
                Assert.Equal(Environment.UserName, TestUi.Field<TextBox>(preferences, "txtSigInsert").Text);
                preferences.Close();
                main.Close();
            }
        }

        [Fact]
        public void RecentFilesKeepTheNewestFirstWithinTheSize()
        {
            // With size 2 the list runs [one], [two, one], [one, two], [three, one]. A repeated
            // entry moves to the front rather than being added twice.
            UserSettings.Instance.RecentQueSize = 2;
            RecentFileQue.Add("one");
            RecentFileQue.Add("two");
            RecentFileQue.Add("one");
            RecentFileQue.Add("three");
            Assert.Equal(new[] { "three", "one" }, UserSettings.Instance.RecentFiles);

            UserSettings.Instance.RecentQueSize = 1;
            RecentFileQue.LimitQue();
            Assert.Equal(new[] { "three" }, UserSettings.Instance.RecentFiles);
        }

        [Fact]
        public void OpeningFilesFillsTheRecentListOnlyWhileItIsEnabled()
        {
            var file = TestUi.WriteTempFile("recent.txt", "text");

            // While the list is disabled, opening a file adds nothing to it.
            UserSettings.Instance.RecentFilesEnabled = false;
            using (new MainForm(new[] { file }))
                Assert.Empty(UserSettings.Instance.RecentFiles);

            UserSettings.Instance.RecentFilesEnabled = true;
            using (new MainForm(new[] { file }))
                Assert.Equal(new[] { file }, UserSettings.Instance.RecentFiles);
        }

        [Fact]
        public void SavedSettingsLoadBackInAFreshProgram()
        {
            UserSettings.Instance.Signature = "round trip";
            UserSettings.Instance.LineNumStyle = LineNumberStyle.Boxed;
            UserSettings.Instance.LnNumStyleColor = Color.Crimson;
            UserSettings.Instance.RecentFiles.Add("kept.txt");
            UserSettings.Instance.Save();

            // The fresh domain reads what Save wrote, not the instance in memory. The colour is
            // compared by its Name.
            Assert.Equal("round trip|Boxed|Crimson|kept.txt", RunInFreshDomain(ReadSettings, "settings"));
        }

        [Fact]
        public void ClearDeletesTheSavedFileAndResetsTheValues()
        {
            UserSettings.Instance.Signature = "cleared";
            UserSettings.Instance.Save();

            UserSettings.Instance.Clear();

            // Clear must leave no file in the save directory as well as reset the values.
            Assert.Empty(Directory.GetFiles(UserSettings.Instance.GetSaveDirectory()));
            Assert.Equal(string.Empty, UserSettings.Instance.Signature);
        }

        [Fact]
        public void RestartedProgramSelectsTheStoredLanguageInThePreferences()
        {
            UserSettings.Instance.Culture = "de";
            UserSettings.Instance.Save();

            Assert.Equal(CultureInfo.GetCultureInfo("de").NativeName, RunInFreshDomain(StartAndReadLanguage, "language"));
        }

        /// <summary>
        /// Runs the callback in a new application domain, where SettingsBase loads the settings
        /// again as a new start would, and returns the value it stored under the key.
        /// </summary>
        private static object RunInFreshDomain(CrossAppDomainDelegate callback, string key)
        {
            // The new domain gets the current setup, so it reads from the same directory, but its
            // static Instance is built anew.
            var domain = AppDomain.CreateDomain("fresh", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(callback);
                return domain.GetData(key);
            }
            finally
            {
                // Unloading in finally frees the domain even when the callback throws.
                AppDomain.Unload(domain);
            }
        }

        private static void StartAndReadLanguage()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "de"));
            Application.Idle += (sender, e) =>
            {
                // Idle fires again before Exit takes effect. The stored value stops a second
                // dialog from opening.
                if (AppDomain.CurrentDomain.GetData("language") != null)
                    return;
                using (var preferences = new PreferenceForm((MainForm)Application.OpenForms[0]))
                    AppDomain.CurrentDomain.SetData("language", TestUi.Field<ComboBox>(preferences, "comboLanguageSelect").SelectedItem);
                Application.Exit();
            };
            // The entry point runs the message loop and returns only after Application.Exit.
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        }

        private static void ReadSettings()
        {
            var settings = UserSettings.Instance;
            // Single also checks that exactly one recent file came back.
            AppDomain.CurrentDomain.SetData("settings", string.Join("|", settings.Signature, settings.LineNumStyle,
                settings.LnNumStyleColor.Name, settings.RecentFiles.Single()));
        }
    }
}
