using System;
using System.Collections.Generic;
using System.Drawing;

using NotepadEnhanced.GUI.Controls;

namespace NotepadEnhanced
{
    /// <summary>
    /// The user's settings, kept by SettingsBase in the application data folder.
    /// </summary>
    [Serializable]
    public class UserSettings : SettingsBase<UserSettings>
    {
        #region Appearance
        public Font Font { get; set; }
        public Color FontColor { get; set; }
        public Color BackColor { get; set; }
        public bool ShowSelectionMargin { get; set; }
        public bool AutoWordSelection { get; set; }
        public bool FadeInForms { get; set; }
        #endregion

        #region Line numbering
        public LineNumberStyle LineNumStyle { get; set; }
        public Color LnNumStyleColor { get; set; }
        public Color LineNumForeColor { get; set; }
        public int LineNumPadding { get; set; }
        public bool LineNumAutoHide { get; set; }
        public bool LineNumDockRight { get; set; }
        public int LineNumScrollSpeed { get; set; }
        #endregion

        #region Main window
        public bool MultiLineTabs { get; set; }
        public bool TrackSelection { get; set; }
        public string Culture { get; set; }
        public int BootCount { get; set; }
        #endregion

        #region Behaviour
        public bool SingleInstance { get; set; }
        public bool AddTabOnStart { get; set; }
        public bool ShowLargeFileWarning { get; set; }
        public bool PromptToRestore { get; set; }
        public string Signature { get; set; }
        #endregion

        #region Recent files
        public bool RecentFilesEnabled { get; set; }
        /// <summary>
        /// The most entries RecentFileQue keeps in RecentFiles. Shrinking it trims the list only
        /// when RecentFileQue.LimitQue runs.
        /// </summary>
        public int RecentQueSize { get; set; }

        /// <summary>
        /// The recent files, newest first. RecentFileQue keeps it.
        /// </summary>
        public List<string> RecentFiles { get; set; }
        #endregion

        #region Printing
        public bool AddTitleToPrint { get; set; }
        /// <summary>
        /// 0, 1 and 2 mean left, middle and right.
        /// </summary>
        public int PrintTitleAlign { get; set; }
        #endregion

        #region Reading view
        public Font ReadingFont { get; set; }
        public Color ReadingFontColor { get; set; }
        public Color ReadingTextBackColor { get; set; }
        public Color ReadingFormBackColor { get; set; }
        public int ReadingWidth { get; set; }
        public int ReadingHorizPadding { get; set; }
        public int ReadingVertPadding { get; set; }
        public bool ReadingViewTopMost { get; set; }
        #endregion

        #region Find and Open
        public bool AutoClose { get; set; }
        /// <summary>
        /// The input's colour after a search, until the next key.
        /// </summary>
        public Color SearchDoneColor { get; set; }
        #endregion

        /// <summary>
        /// Sets every setting to its default, inside the preference dialog's spin-box ranges. The
        /// recent file list is left to RecentFileQue.
        /// </summary>
        public override void Reset()
        {
            // Reset builds new Font objects on every call, so values set earlier are replaced and
            // not shared.
            Font = new Font(FontFamily.GenericMonospace, 10F);
            FontColor = Color.Black;
            BackColor = Color.White;
            ShowSelectionMargin = false;
            AutoWordSelection = false;
            FadeInForms = true;

            // The preference tests expect a restore to bring back padding 4 and OffsetColors. A
            // change here needs the tests changed to match.
            LineNumStyle = LineNumberStyle.OffsetColors;
            LnNumStyleColor = Color.LightSteelBlue;
            LineNumForeColor = Color.DimGray;
            LineNumPadding = 4;
            LineNumAutoHide = false;
            LineNumDockRight = false;
            LineNumScrollSpeed = 3;

            MultiLineTabs = false;
            TrackSelection = true;
            // Reset clears the culture, although the preference dialog's restore keeps it, as its
            // test shows.
            Culture = string.Empty;
            BootCount = 0;

            SingleInstance = false;
            AddTabOnStart = true;
            ShowLargeFileWarning = true;
            PromptToRestore = true;
            Signature = string.Empty;

            RecentFilesEnabled = true;
            // The size must stay within the preference dialog's spin-box range, as the summary
            // requires.
            RecentQueSize = 10;

            AddTitleToPrint = false;
            PrintTitleAlign = 0;

            ReadingFont = new Font(FontFamily.GenericSerif, 12F);
            ReadingFontColor = Color.Black;
            ReadingTextBackColor = Color.OldLace;
            ReadingFormBackColor = Color.DimGray;
            // Like the other numbers here, it must lie inside the matching spin box's range, or
            // the dialog cannot show it.
            ReadingWidth = 600;
            ReadingHorizPadding = 20;
            ReadingVertPadding = 20;
            ReadingViewTopMost = false;

            AutoClose = false;
            SearchDoneColor = Color.MistyRose;
        }
    }
}
