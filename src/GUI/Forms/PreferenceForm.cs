/*
 * Edits the app-wide settings in UserSettings.Instance and pushes many of them straight to the
 * main form's open text boxes and line-number strips. The constructor fills every control from the
 * settings through UpdateControlStates. After that, click and value-changed handlers write their
 * setting at once and apply it live. Plain check boxes, the reading-view numbers, the signature
 * and the recent-list size are copied back only in OnClosing. Because closing copies control
 * states over the settings, any path that changes settings behind the controls, such as restoring
 * defaults, must refresh the controls afterwards. The language list uses a guard flag and a
 * last-index field so that only a real user pick stores a culture and offers a restart.
 */
namespace NotepadEnhanced.GUI.Forms {
    using System;
    using System.Windows.Forms;
    using Helpers;
    using Localization;

    public partial class PreferenceForm : Form {
        /// <summary>
        /// Main form whose PlainTextBoxes and LineNumberStrips receive live updates; every handler
        /// that applies a change dereferences it, so it must be set before any handler can run.
        /// </summary>
        readonly MainForm _frmMain;
        /// <summary>
        /// Supplies the combo's display strings and, at the same index, the culture names stored in
        /// settings, so the order of ToStringArray has to match the order of All.
        /// </summary>
        readonly SupportedCultures _supportedCultures = new SupportedCultures();
        /// <summary>
        /// The language guard is set while the list is filled, so that a fill is never taken for
        /// the user's choice.
        /// </summary>
        bool _loadingLanguages = true;
        /// <summary>
        /// Index selected after the last fill or the last accepted pick; a SelectedIndexChanged
        /// that reports this same index is ignored.
        /// </summary>
        int _lastLanguageIndex;

        public PreferenceForm(MainForm frmMain) {
            // The fade is started before the controls exist; FadeIn is handed only the form
            // itself.
            if (UserSettings.Instance.FadeInForms)
            {
                var fade = new FadeIn(this);
                fade.Start();
            }
            // Assigned before UpdateControlStates, because setting nudNumberPadding or
            // nudScrollSpeed to a stored value that differs from the designer default raises
            // ValueChanged, and those handlers loop over _frmMain.LineNumberStrips.
            _frmMain = frmMain;

            InitializeComponent();
            // NumericUpDown.Value throws if a stored number lies outside the control's Minimum and
            // Maximum, for example a ReadingWidth below 100 or above 1000, or a RecentQueSize
            // below 1.
            UpdateControlStates();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip created in InitializeComponent; the controls themselves
            // are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on every close path, including btnClose. It copies the settings that have no
        /// handler of their own from their controls, so whatever the controls show at close time
        /// overwrites the stored values.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            UserSettings.Instance.ReadingHorizPadding = (int)nudHorizPadding.Value;
            UserSettings.Instance.ReadingVertPadding = (int)nudVertPadding.Value;
            UserSettings.Instance.ReadingWidth = (int)nudReadingWidth.Value;
            UserSettings.Instance.ReadingViewTopMost = chkReadingTopmost.Checked;

            UserSettings.Instance.Signature = txtSigInsert.Text;
            UserSettings.Instance.SingleInstance = chkSingleInstance.Checked;
            UserSettings.Instance.AddTabOnStart = chkAddTabOnStart.Checked;
            UserSettings.Instance.ShowLargeFileWarning = chkFileWarning.Checked;
            UserSettings.Instance.AutoClose = chkAutoCloseFindAndOpen.Checked;
            UserSettings.Instance.PromptToRestore = chkRestorePrompt.Checked;
            UserSettings.Instance.RecentFilesEnabled = chkRecentFilesEnabled.Checked;
            UserSettings.Instance.AddTitleToPrint = chkAddTitle.Checked;
            UserSettings.Instance.FadeInForms = chkFade.Checked;
            UserSettings.Instance.AutoWordSelection = chkAutoWordSelection.Checked;
            // AutoWordSelection reaches the open boxes only here, on close, unlike the margin,
            // font and color options, which their handlers apply at once.
            foreach (var box in _frmMain.PlainTextBoxes)
                box.AutoWordSelection = UserSettings.Instance.AutoWordSelection;

            // The queue size changes only here, so moving the spinner from 10 to 5 has no effect
            // until the form closes; LimitQue is called after the new size is stored.
            UserSettings.Instance.RecentQueSize = (int)nudMaxRecents.Value;
            RecentFileQue.LimitQue();
            base.OnClosing(e);
        }

        /// <summary>
        /// Copies every setting into its control and is called by the constructor and by
        /// btnRestore_Click after a reset. Layout is suspended so that the many property changes
        /// are laid out once, at ResumeLayout.
        /// </summary>
        void UpdateControlStates() {
            SuspendLayout();

            lblFont.Text = UserSettings.Instance.Font.GetBasicInfo();
            txtSigInsert.Text = UserSettings.Instance.Signature;
            btnFontColor.BackColor = UserSettings.Instance.FontColor;
            btnBackColor.BackColor = UserSettings.Instance.BackColor;
            btnStyleColor.BackColor = UserSettings.Instance.LnNumStyleColor;
            btnNumberColor.BackColor = UserSettings.Instance.LineNumForeColor;
            nudMaxRecents.Value = UserSettings.Instance.RecentQueSize;
            // Setting Value raises ValueChanged only when the number differs; the handlers of this
            // spinner and nudScrollSpeed then write the same value back to settings and to every
            // strip.
            nudNumberPadding.Value = UserSettings.Instance.LineNumPadding;
            // Setting Checked in code does not raise Click, so these assignments never run the
            // click handlers that push values to the main form.
            chkSingleInstance.Checked = UserSettings.Instance.SingleInstance;
            chkAddTabOnStart.Checked = UserSettings.Instance.AddTabOnStart;
            chkRecentFilesEnabled.Checked = UserSettings.Instance.RecentFilesEnabled;
            chkAddTitle.Checked = UserSettings.Instance.AddTitleToPrint;
            chkFileWarning.Checked = UserSettings.Instance.ShowLargeFileWarning;
            chkFade.Checked = UserSettings.Instance.FadeInForms;
            chkAutoCloseFindAndOpen.Checked = UserSettings.Instance.AutoClose;
            chkSelectionMargin.Checked = UserSettings.Instance.ShowSelectionMargin;
            chkMultilineTabs.Checked = UserSettings.Instance.MultiLineTabs;
            chkRestorePrompt.Checked = UserSettings.Instance.PromptToRestore;
            chkHideWhenNoLines.Checked = UserSettings.Instance.LineNumAutoHide;
            chkTrackSelection.Checked = UserSettings.Instance.TrackSelection;
            chkDockRight.Checked = UserSettings.Instance.LineNumDockRight;
            nudScrollSpeed.Value = UserSettings.Instance.LineNumScrollSpeed;
            chkAutoWordSelection.Checked = UserSettings.Instance.AutoWordSelection;
            chkReadingTopmost.Checked = UserSettings.Instance.ReadingViewTopMost;
            nudReadingWidth.Value = UserSettings.Instance.ReadingWidth;
            btnReadingBackColor.BackColor = UserSettings.Instance.ReadingTextBackColor;
            btnReadingFontColor.BackColor = UserSettings.Instance.ReadingFontColor;
            btnWindowColor.BackColor = UserSettings.Instance.ReadingFormBackColor;
            lblReadingFont.Text = UserSettings.Instance.ReadingFont.GetBasicInfo();
            nudVertPadding.Value = UserSettings.Instance.ReadingVertPadding;
            nudHorizPadding.Value = UserSettings.Instance.ReadingHorizPadding;

            // Rebuilds the language list under the guard, which also selects
            // _supportedCultures.DefaultCultureIndex rather than an index looked up from the
            // stored culture.
            ListAvailableLanguages();

            // An unknown style shows Offset on screen but leaves the stored style unchanged.
            switch(UserSettings.Instance.LineNumStyle) {
                case GUI.Controls.LineNumberStyle.None:
                    radioNone.Checked = true;
                    break;
                case GUI.Controls.LineNumberStyle.OffsetColors:
                    radioOffset.Checked = true;
                    break;
                case GUI.Controls.LineNumberStyle.Boxed:
                    radioBoxed.Checked = true;
                    break;
                default:
                    radioOffset.Checked = true;
                    break;
            }

            // Unlike the style switch, this calls the click handlers, which also store the
            // alignment. A stored value of 5 takes the default branch, runs chkLeft_Click and is
            // saved back as 0.
            switch(UserSettings.Instance.PrintTitleAlign) {
                case 0:
                    chkLeft_Click(null, EventArgs.Empty);
                    break;
                case 1:
                    chkMiddle_Click(null, EventArgs.Empty);
                    break;
                case 2:
                    chkRight_Click(null, EventArgs.Empty);
                    break;
                default:
                    chkLeft_Click(null, EventArgs.Empty);
                    break;
            }
            ResumeLayout();
        }

        void ListAvailableLanguages() {
            // The guard is raised again here even though the field starts true, because
            // UpdateControlStates also runs during a restore; there the form is live and the fill
            // would otherwise look like a user pick.
            _loadingLanguages = true;
            comboLanguageSelect.SuspendLayout();
            comboLanguageSelect.Items.Clear();
            comboLanguageSelect.Items.AddRange(_supportedCultures.ToStringArray());
            comboLanguageSelect.SelectedIndex = _supportedCultures.DefaultCultureIndex;
            comboLanguageSelect.ResumeLayout();
            // Recording the filled index means a later pick of that same entry is skipped by the
            // handler.
            _lastLanguageIndex = comboLanguageSelect.SelectedIndex;
            _loadingLanguages = false;
        }

        /// <summary>
        /// The three alignment boxes have AutoCheck off in the designer, so their state changes
        /// only here. Each handler stores 0, 1 or 2, checks its own box and clears the other two,
        /// so they act as one radio group. UpdateControlStates also calls them with a null sender.
        /// </summary>
        void chkLeft_Click(object sender, EventArgs e) {
            UserSettings.Instance.PrintTitleAlign = 0;
            chkLeft.Checked = true;
            chkMiddle.Checked = chkRight.Checked = false;
        }
        void chkMiddle_Click(object sender, EventArgs e) {
            UserSettings.Instance.PrintTitleAlign = 1;
            chkMiddle.Checked = true;
            chkRight.Checked = chkLeft.Checked = false;
        }
        void chkRight_Click(object sender, EventArgs e) {
            UserSettings.Instance.PrintTitleAlign = 2;
            chkRight.Checked = true;
            chkLeft.Checked = chkMiddle.Checked = false;
        }
        void comboLanguageSelect_SelectedIndexChanged(object sender, EventArgs e) {
            // True while the list is filled; setting SelectedIndex while filling raises this event,
            // and without the flag opening the dialog or restoring the defaults would store a
            // culture and ask to restart.
            if (_loadingLanguages) return;
            if (comboLanguageSelect.SelectedIndex == _lastLanguageIndex) return;
            var index = comboLanguageSelect.SelectedIndex;
            // The selected index is used directly in All, which relies on the list order set in
            // ListAvailableLanguages.
            UserSettings.Instance.Culture = _supportedCultures.All[index].Name;

            // The culture is stored before the prompt, so on No it stays in the in-memory
            // settings; _lastLanguageIndex still advances, so picking the same entry again does
            // not prompt twice.
            ShowRestartMessage();
            _lastLanguageIndex = comboLanguageSelect.SelectedIndex;
        }
        void ShowRestartMessage() {
            // Only Yes saves and restarts. Settings are saved before Application.Restart begins
            // shutting the application down.
            var dr = MsgBox.Show(Strings.RestartPrompt, MessageBoxIcon.Question, MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes) {
                UserSettings.Instance.Save();
                Application.Restart();
            } 
        }
        /// <summary>
        /// A check box raises Click after AutoCheck has flipped Checked, so the handler reads the
        /// new state, stores it and applies it to every open text box.
        /// </summary>
        void chkSelectionMargin_Click(object sender, EventArgs e) {
            UserSettings.Instance.ShowSelectionMargin = chkSelectionMargin.Checked;
            foreach (var tb in _frmMain.PlainTextBoxes) {
                tb.ShowSelectionMargin = UserSettings.Instance.ShowSelectionMargin;
            }
        }
        void chkMultilineTabs_Click(object sender, EventArgs e) {
            UserSettings.Instance.MultiLineTabs = chkMultilineTabs.Checked;
            // Stored first, then the main form's SetMultilineTabbing is called with no argument to
            // apply it.
            _frmMain.SetMultilineTabbing();
        }
        void chkTrackSelection_Click(object sender, EventArgs e) {
            UserSettings.Instance.TrackSelection = chkTrackSelection.Checked;
            // Stored, and also set directly on the main form's TrackCaretOnTabControl.
            _frmMain.TrackCaretOnTabControl = chkTrackSelection.Checked;
        }
        void btnPickFont_Click(object sender, EventArgs e) {
            using (var fd = new FontDialog()) {
                // With ShowEffects off, the dialog offers no underline, strikeout or color
                // choices, so only family, style and size come back.
                fd.ShowEffects = false;
                fd.Font = UserSettings.Instance.Font;
                // Any ArgumentException raised inside this block, including one from ShowDialog,
                // is shown in a message box instead of propagating; if it comes before the writes
                // below, the settings stay untouched.
                try {
                    if (fd.ShowDialog() != DialogResult.OK) return;
                    // The font is applied to the open boxes before it is stored; Cancel returns
                    // early with nothing changed.
                    foreach (var tb in _frmMain.PlainTextBoxes) {
                        tb.Font = fd.Font;
                    }
                    UserSettings.Instance.Font = fd.Font;
                    lblFont.Text = fd.Font.GetBasicInfo();
                } catch (ArgumentException ae) {
                    MsgBox.Show(ae.Message);
                }
            }
        }
        void btnFontColor_Click(object sender, EventArgs e) {
            using (var cd = new ColorDialog()) {
                cd.Color = UserSettings.Instance.FontColor;
                // FullOpen shows the custom-color section, seeded with the current text color and
                // then the back and line-number colors so the user can match them; the other color
                // handlers seed the same way, each listing its own color first.
                cd.FullOpen = true;
                cd.CustomColors = new[] {
                    UserSettings.Instance.FontColor.ToRgb(),
                    UserSettings.Instance.BackColor.ToRgb(),
                    UserSettings.Instance.LnNumStyleColor.ToRgb(),
                    UserSettings.Instance.LineNumForeColor.ToRgb()
                };
                if (cd.ShowDialog() != DialogResult.OK) return;
                // Each accepted pick is stored, shown on the swatch panel and applied to every
                // open box; Cancel returns before any of this.
                UserSettings.Instance.FontColor = cd.Color;
                btnFontColor.BackColor = cd.Color;
                foreach (var tb in _frmMain.PlainTextBoxes) {
                    tb.ForeColor = cd.Color;
                }
            }
        }
        void btnBackColor_Click(object sender, EventArgs e) {
            using (var cd = new ColorDialog()) {
                cd.Color = UserSettings.Instance.BackColor;
                cd.FullOpen = true;
                cd.CustomColors = new[] {
                    UserSettings.Instance.BackColor.ToRgb(),
                    UserSettings.Instance.LnNumStyleColor.ToRgb(),
                    UserSettings.Instance.LineNumForeColor.ToRgb(),
                    UserSettings.Instance.FontColor.ToRgb()
                };
                if (cd.ShowDialog() != DialogResult.OK) return;
                UserSettings.Instance.BackColor = cd.Color;
                btnBackColor.BackColor = cd.Color;
                foreach (var tb in _frmMain.PlainTextBoxes) {
                    tb.BackColor = cd.Color;
                }
            }
        }

        /// <summary>
        /// Unlike btnPickFont_Click, this only stores the reading font and updates its label; no
        /// open view is changed here.
        /// </summary>
        void btnPickReadingFont_Click(object sender, EventArgs e) {
            using (var fd = new FontDialog()) {
                fd.ShowEffects = false;
                fd.Font = UserSettings.Instance.ReadingFont;
                try {
                    if (fd.ShowDialog() == DialogResult.OK) {
                        UserSettings.Instance.ReadingFont = fd.Font;
                        lblReadingFont.Text = fd.Font.GetBasicInfo();
                    }
                } catch (ArgumentException ae) {
                    MsgBox.Show(ae.Message);
                }
            }
        }
        void btnReadingFontColor_Click(object sender, EventArgs e) {
            using (var cd = new ColorDialog()) {
                cd.Color = UserSettings.Instance.ReadingFontColor;
                cd.FullOpen = true;
                // Five seeds here: the reading back color, then the main editor and line-number
                // colors; the current reading font color is preselected through cd.Color.
                cd.CustomColors = new[] {
                   UserSettings.Instance.ReadingTextBackColor.ToRgb(),
                    UserSettings.Instance.FontColor.ToRgb(),
                    UserSettings.Instance.BackColor.ToRgb(),
                    UserSettings.Instance.LnNumStyleColor.ToRgb(),
                    UserSettings.Instance.LineNumForeColor.ToRgb()
                };
                if (cd.ShowDialog() != DialogResult.OK) return;
                // Stored and shown on the swatch only; no open window is updated from this form.
                UserSettings.Instance.ReadingFontColor = cd.Color;
                btnReadingFontColor.BackColor = cd.Color;
            }
        }
        void btnReadingBackColor_Click(object sender, EventArgs e) {
            using (var cd = new ColorDialog()) {
                cd.Color = UserSettings.Instance.ReadingTextBackColor;
                cd.FullOpen = true;
                cd.CustomColors = new[] {
                    UserSettings.Instance.ReadingFontColor.ToRgb(),
                    UserSettings.Instance.FontColor.ToRgb(),
                    UserSettings.Instance.BackColor.ToRgb(),
                    UserSettings.Instance.LnNumStyleColor.ToRgb(),
                    UserSettings.Instance.LineNumForeColor.ToRgb()
                };
                if (cd.ShowDialog() != DialogResult.OK) return;
                UserSettings.Instance.ReadingTextBackColor = cd.Color;
                btnReadingBackColor.BackColor = cd.Color;
            }
        }

        /// <summary>
        /// Sets ReadingFormBackColor, which is separate from the ReadingTextBackColor set by
        /// btnReadingBackColor_Click.
        /// </summary>
        void btnWindowColor_Click(object sender, EventArgs e) {
            using (var cd = new ColorDialog()) {
                cd.Color = UserSettings.Instance.ReadingFormBackColor;
                cd.FullOpen = true;
                cd.CustomColors = new[] {
                    UserSettings.Instance.ReadingFontColor.ToRgb(),
                    UserSettings.Instance.FontColor.ToRgb(),
                    UserSettings.Instance.BackColor.ToRgb(),
                    UserSettings.Instance.LnNumStyleColor.ToRgb(),
                    UserSettings.Instance.LineNumForeColor.ToRgb()
                };
                if (cd.ShowDialog() != DialogResult.OK) return;
                UserSettings.Instance.ReadingFormBackColor = cd.Color;
                btnWindowColor.BackColor = cd.Color;
            }
        }

        void btnStyleColor_Click(object sender, EventArgs e) {
            using (var cd = new ColorDialog()) {
                cd.Color = UserSettings.Instance.LnNumStyleColor;
                cd.FullOpen = true;
                cd.CustomColors = new[] {
                    UserSettings.Instance.LnNumStyleColor.ToRgb(),
                    UserSettings.Instance.LineNumForeColor.ToRgb(),
                    UserSettings.Instance.FontColor.ToRgb(),
                    UserSettings.Instance.BackColor.ToRgb()
                };
                if (cd.ShowDialog() != DialogResult.OK) return;
                UserSettings.Instance.LnNumStyleColor = cd.Color;
                btnStyleColor.BackColor = cd.Color;
                // One color drives both OffsetColor and BoxedLineColor on every strip, so
                // switching between those styles keeps the same accent.
                foreach (var ln in _frmMain.LineNumberStrips) {
                    ln.OffsetColor = cd.Color;
                    ln.BoxedLineColor = cd.Color;
                }
            }
        }
        void btnNumberColor_Click(object sender, EventArgs e) {
            using (var cd = new ColorDialog()) {
                cd.Color = UserSettings.Instance.LineNumForeColor;
                cd.FullOpen = true;
                cd.CustomColors = new[] {
                    UserSettings.Instance.LineNumForeColor.ToRgb(),
                    UserSettings.Instance.LnNumStyleColor.ToRgb(),
                    UserSettings.Instance.FontColor.ToRgb(),
                    UserSettings.Instance.BackColor.ToRgb()
                };
                if (cd.ShowDialog() != DialogResult.OK) return;
                UserSettings.Instance.LineNumForeColor = cd.Color;
                btnNumberColor.BackColor = cd.Color;
                foreach (var ln in _frmMain.LineNumberStrips) {
                    ln.ForeColor = cd.Color;
                }
            }
        }
        /// <summary>
        /// Raised by user edits, and also by UpdateControlStates when the stored value differs from
        /// the current one; the designer limits it to 0 to 200.
        /// </summary>
        void nudNumberPadding_ValueChanged(object sender, EventArgs e) {
            UserSettings.Instance.LineNumPadding = (int)nudNumberPadding.Value;
            foreach (var ln in _frmMain.LineNumberStrips) {
                ln.NumberPadding = UserSettings.Instance.LineNumPadding;
            }
        }
        void chkHideWhenNoLines_Click(object sender, EventArgs e) {
            UserSettings.Instance.LineNumAutoHide = chkHideWhenNoLines.Checked;
            foreach (var ln in _frmMain.LineNumberStrips) {
                ln.HideWhenNoLines = UserSettings.Instance.LineNumAutoHide;
            }
        }
        /// <summary>
        /// Each radio Click stores its style and applies it to all strips; the radio buttons share
        /// the group box, so checking one clears the others without code.
        /// </summary>
        void radioNone_Click(object sender, EventArgs e) {
            UserSettings.Instance.LineNumStyle = GUI.Controls.LineNumberStyle.None;
            foreach (var ln in _frmMain.LineNumberStrips) {
                ln.Style = GUI.Controls.LineNumberStyle.None;
            }
        }
        void radioOffset_Click(object sender, EventArgs e) {
            UserSettings.Instance.LineNumStyle = GUI.Controls.LineNumberStyle.OffsetColors;
            foreach (var ln in _frmMain.LineNumberStrips) {
                ln.Style = GUI.Controls.LineNumberStyle.OffsetColors;
            }
        }
        void radioBoxed_Click(object sender, EventArgs e) {
            UserSettings.Instance.LineNumStyle = GUI.Controls.LineNumberStyle.Boxed;
            foreach (var ln in _frmMain.LineNumberStrips) {
                ln.Style = GUI.Controls.LineNumberStyle.Boxed;
            }
        }
        void chkDockRight_Click(object sender, EventArgs e) {
            UserSettings.Instance.LineNumDockRight = chkDockRight.Checked;
            foreach (var ln in _frmMain.LineNumberStrips) {
                ln.DockToRight = UserSettings.Instance.LineNumDockRight;
            }
        }
        /// <summary>
        /// Behaves like nudNumberPadding_ValueChanged: it runs on user edits and on refreshes that
        /// change the value, writing to settings and every strip.
        /// </summary>
        void nudScrollSpeed_ValueChanged(object sender, EventArgs e) {
            UserSettings.Instance.LineNumScrollSpeed = (int)nudScrollSpeed.Value;
            foreach (var ln in _frmMain.LineNumberStrips) {
                ln.ScrollSpeed = UserSettings.Instance.LineNumScrollSpeed;
            }
        }
        void btnRestore_Click(object sender, EventArgs e) {
            // Culture and BootCount are read before Reset and written back after it, so a reset
            // does not change the stored language without the restart prompt.
            var lastLoadedCulture = UserSettings.Instance.Culture;
            var bootCount = UserSettings.Instance.BootCount;
            UserSettings.Instance.Reset();
            UserSettings.Instance.Culture = lastLoadedCulture;
            UserSettings.Instance.BootCount = bootCount;
            // The recent list is reinitialised and the main form reloads its settings; the text
            // boxes and strips are then updated here, one by one, from the reset values.
            RecentFileQue.Initialize();
            SuspendLayout();
            _frmMain.LoadLastSettings();
            foreach (var tb in _frmMain.PlainTextBoxes) {
                tb.ShowSelectionMargin = UserSettings.Instance.ShowSelectionMargin;
                tb.Font = UserSettings.Instance.Font;
                tb.ForeColor = UserSettings.Instance.FontColor;
                tb.BackColor = UserSettings.Instance.BackColor;
            }
            foreach (var ln in _frmMain.LineNumberStrips) {
                ln.NumberPadding = UserSettings.Instance.LineNumPadding;
                ln.OffsetColor = UserSettings.Instance.LnNumStyleColor;
                ln.BoxedLineColor = UserSettings.Instance.LnNumStyleColor;
                ln.Style = UserSettings.Instance.LineNumStyle;
                ln.HideWhenNoLines = UserSettings.Instance.LineNumAutoHide;
                ln.DockToRight = UserSettings.Instance.LineNumDockRight;
                ln.ForeColor = UserSettings.Instance.LineNumForeColor;
                ln.ScrollSpeed = UserSettings.Instance.LineNumScrollSpeed;
            }
            // Signature is set to the current Windows user name after Reset, replacing whatever
            // Reset left, and before UpdateControlStates so that the signature box shows it.
            UserSettings.Instance.Signature = Environment.UserName;
            // This refresh is required: OnClosing copies controls back into settings, so stale
            // control values would otherwise overwrite the defaults on close. It also refills the
            // language list under the guard and stores the print alignment again.
            UpdateControlStates();
            ResumeLayout();
        }
        void btnClearRecentList_Click(object sender, EventArgs e) {
            RecentFileQue.ClearRecentList();
            // Disabled after clearing; nothing in this form enables it again.
            btnClearRecentList.Enabled = false;
        }
        void btnLogoLink_Click(object sender, EventArgs e) {
            // Opens the address held in the DeveloperWebSite resource through
            // AboutForm.GotoAdress.
            AboutForm.GotoAdress(Properties.Resources.DeveloperWebSite);
        }
        void btnClose_Click(object sender, EventArgs e) {
            // Close raises OnClosing, which writes the remaining control values into settings.
            Close();
        }
    }
}
