using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using NotepadEnhanced.GUI.Controls;
using NotepadEnhanced.GUI.Panels;
using NotepadEnhanced.Helpers;

namespace NotepadEnhanced.GUI.Forms
{
    /// <summary>
    /// The main window: a tab of each open document, its editor and its line-number strip.
    /// </summary>
    public partial class MainForm : Form
    {
        private const string UntitledName = "Untitled";

        private bool _trackCaretOnTabControl;

        /// <summary>
        /// Opens a tab of each file in args, or one empty tab when none opens.
        /// </summary>
        public MainForm(string[] args)
        {
            InitializeComponent();
            RecentFileQue.Initialize();
            LoadLastSettings();

            if (args != null)
                LoadDocuments(args);
            if (tabControl.TabCount == 0)
                AddDocumentTab(UntitledName, string.Empty);
        }

        #region Properties
        /// <summary>
        /// The editor of the selected tab.
        /// </summary>
        public PlainTextBox PtbActive
        {
            get { return tabControl.SelectedTab == null ? null : EditorOf(tabControl.SelectedTab); }
        }

        /// <summary>
        /// The editors of every tab.
        /// </summary>
        public IEnumerable<PlainTextBox> PlainTextBoxes
        {
            get { return tabControl.TabPages.Cast<TabPage>().Select(EditorOf).ToList(); }
        }

        /// <summary>
        /// The line-number strips of every tab.
        /// </summary>
        public IEnumerable<LineNumberStrip> LineNumberStrips
        {
            get { return tabControl.TabPages.Cast<TabPage>().Select(p => p.Controls.OfType<LineNumberStrip>().First()).ToList(); }
        }

        /// <summary>
        /// While true, the selected tab's caption shows the caret's line and column after the
        /// document name.
        /// </summary>
        public bool TrackCaretOnTabControl
        {
            get { return _trackCaretOnTabControl; }
            set
            {
                _trackCaretOnTabControl = value;
                UpdateTabCaptions();
            }
        }
        #endregion

        #region Documents
        /// <summary>
        /// Opens each file in a new tab and selects the last one.
        /// </summary>
        public void LoadDocuments(string[] files)
        {
            foreach (var file in files)
            {
                string text;
                try
                {
                    text = File.ReadAllText(file);
                }
                catch (Exception ex)
                {
                    MsgBox.Show(ex.Message);
                    continue;
                }

                AddDocumentTab(Path.GetFileName(file), text);
                if (UserSettings.Instance.RecentFilesEnabled)
                    RecentFileQue.Add(Path.GetFullPath(file));
            }
        }

        /// <summary>
        /// Appends each file's text to the active editor.
        /// </summary>
        public void AppendFiles(string[] files)
        {
            foreach (var file in files)
            {
                try
                {
                    PtbActive.AppendText(File.ReadAllText(file));
                }
                catch (Exception ex)
                {
                    MsgBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Adds a selected tab holding the text in a new editor and its strip, both set up from
        /// UserSettings.
        /// </summary>
        private void AddDocumentTab(string name, string text)
        {
            var settings = UserSettings.Instance;
            var editor = new PlainTextBox
            {
                ShowSelectionMargin = settings.ShowSelectionMargin,
                AutoWordSelection = settings.AutoWordSelection,
                Font = settings.Font,
                ForeColor = settings.FontColor,
                BackColor = settings.BackColor,
                Text = text
            };
            var strip = new LineNumberStrip(editor)
            {
                NumberPadding = settings.LineNumPadding,
                OffsetColor = settings.LnNumStyleColor,
                BoxedLineColor = settings.LnNumStyleColor,
                Style = settings.LineNumStyle,
                HideWhenNoLines = settings.LineNumAutoHide,
                DockToRight = settings.LineNumDockRight,
                ForeColor = settings.LineNumForeColor,
                ScrollSpeed = settings.LineNumScrollSpeed
            };
            editor.SelectionChanged += editor_SelectionChanged;

            // The editor goes first so that it fills what the docked strip leaves.
            var page = new TabPage(name) { Tag = name };
            page.Controls.Add(editor);
            page.Controls.Add(strip);
            tabControl.TabPages.Add(page);
            tabControl.SelectedTab = page;
            UpdateTabCaptions();
        }

        private static PlainTextBox EditorOf(TabPage page)
        {
            return page.Controls.OfType<PlainTextBox>().First();
        }
        #endregion

        #region Settings
        /// <summary>
        /// Applies the window-level settings.
        /// </summary>
        public void LoadLastSettings()
        {
            SetMultilineTabbing();
            TrackCaretOnTabControl = UserSettings.Instance.TrackSelection;
        }

        public void SetMultilineTabbing()
        {
            tabControl.Multiline = UserSettings.Instance.MultiLineTabs;
        }

        /// <summary>
        /// Shows each tab's document name, and the caret's line and column on the selected tab
        /// while the caret is tracked.
        /// </summary>
        private void UpdateTabCaptions()
        {
            foreach (TabPage page in tabControl.TabPages)
            {
                var caption = (string)page.Tag;
                if (_trackCaretOnTabControl && page == tabControl.SelectedTab)
                {
                    var editor = EditorOf(page);
                    var line = editor.GetLineFromCharIndex(editor.SelectionStart);
                    var column = editor.SelectionStart - editor.GetFirstCharIndexFromLine(line);
                    caption = string.Format("{0} ({1}:{2})", caption, line + 1, column + 1);
                }

                if (page.Text != caption)
                    page.Text = caption;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            UserSettings.Instance.Save();
        }
        #endregion

        #region Event Handlers
        private void editor_SelectionChanged(object sender, EventArgs e)
        {
            if (_trackCaretOnTabControl && sender == PtbActive)
                UpdateTabCaptions();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTabCaptions();
        }

        /// <summary>
        /// Lists the recent files, newest first, each opening its file when clicked.
        /// </summary>
        private void tsmiFile_DropDownOpening(object sender, EventArgs e)
        {
            tsmiRecentFiles.DropDownItems.Clear();
            foreach (var path in UserSettings.Instance.RecentFiles)
            {
                var file = path;
                tsmiRecentFiles.DropDownItems.Add(file, null, (s, a) => LoadDocuments(new[] { file }));
            }
            tsmiRecentFiles.Enabled = tsmiRecentFiles.DropDownItems.Count > 0;
        }

        private void tsmiImportPdf_Click(object sender, EventArgs e)
        {
            using (var form = new PdfParsingForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                    AddDocumentTab(form.PdfSafeFileName, form.PdfText);
            }
        }

        /// <summary>
        /// Checking the item docks a new Find and Open panel right of the tabs; unchecking it
        /// lets the panel dispose itself through its RelatedMenuItem.
        /// </summary>
        private void tsmiFindAndOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (!tsmiFindAndOpen.Checked)
                return;

            var panel = new FindAndOpenPanel(this) { RelatedMenuItem = tsmiFindAndOpen };
            panel.Disposed += (s, a) => tsmiFindAndOpen.Checked = false;
            Controls.Add(panel);
            // Docked after the menu and before the tabs, so the tabs keep the rest.
            Controls.SetChildIndex(panel, 1);
        }

        private void tsmiPreferences_Click(object sender, EventArgs e)
        {
            using (var form = new PreferenceForm(this))
                form.ShowDialog(this);
        }
        #endregion
    }
}
