using System.Collections.Generic;

namespace NotepadEnhanced
{
    /// <summary>
    /// The recent files that UserSettings holds, newest first and at most RecentQueSize long.
    /// </summary>
    public static class RecentFileQue
    {
        private static List<string> Files
        {
            get { return UserSettings.Instance.RecentFiles; }
        }

        /// <summary>
        /// Readies the list the settings hold and trims it to RecentQueSize.
        /// </summary>
        public static void Initialize()
        {
            if (Files == null)
                UserSettings.Instance.RecentFiles = new List<string>();

            LimitQue();
        }

        /// <summary>
        /// Puts the path first, removing an earlier entry of it, then trims the list.
        /// </summary>
        public static void Add(string path)
        {
            Files.Remove(path);
            Files.Insert(0, path);
            LimitQue();
        }

        /// <summary>
        /// Drops the oldest entries past RecentQueSize.
        /// </summary>
        public static void LimitQue()
        {
            var size = UserSettings.Instance.RecentQueSize;
            if (Files.Count > size)
                Files.RemoveRange(size, Files.Count - size);
        }

        public static void ClearRecentList()
        {
            Files.Clear();
        }
    }
}
