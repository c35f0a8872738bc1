using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace NotepadEnhanced
{
    /// <summary>
    /// Runs on a worker thread. In all-finds mode each match goes through ReportProgress, which
    /// throws unless WorkerReportsProgress is true.
    /// </summary>
    internal class FileFinder : BackgroundWorker
    {
        #region Vars
        private string _fileFound = string.Empty;
        private readonly List<string> _finds = new List<string>();
        private bool _isFileFound, _canceled;
        private string _searchingPattern;
        private string _userProfile;
        #endregion

        #region BackgroundWorker
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            base.OnDoWork(e);
            if (e != null)
                _searchingPattern = e.Argument.ToString().ToLowerInvariant();

            foreach (var root in GetRootDirectories())
                WalkDirectoryTree(new DirectoryInfo(root));
        }

        private string[] GetRootDirectories()
        {
            var userProfile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            var currentDirectory = Path.GetPathRoot(Application.StartupPath);
            _userProfile = userProfile;

            return SearchUserDirOnly ? new[] { userProfile } : new[] { userProfile, currentDirectory };
        }

        /// <summary>
        /// Cancel-aware file search method
        /// </summary>
        /// <param name="root">starting directory to search</param>
        private void WalkDirectoryTree(DirectoryInfo root)
        {
            // Kept for the completion arguments, because DoWork never sets e.Cancel.
            _canceled = CancellationPending;
            // Once the first match is found, this check unwinds every pending level of the
            // recursion.
            if (CancellationPending || _isFileFound) return;

            // Gather all files of this directory...
            FileInfo[] files = null;
            try
            {
                files = root.GetFiles();
            }
            catch
            {
                // Skip files we cannot access... (i.e. often security protected ADS-related files)
            }

            // An unreadable directory is skipped together with its whole subtree.
            if (files == null) return;

            for (var i = 0; i < files.Length; i++)
                if (files[i].Name.ToLowerInvariant().Contains(_searchingPattern))
                    if (YeildFirstFindOnly)
                    {
                        _fileFound = files[i].FullName;
                        _isFileFound = true;
                        return;
                    }
                    else
                    {
                        _finds.Add(files[i].FullName);
                        ReportProgress(0, files[i].FullName);
                    }

            var sub = root.GetDirectories();
            for (var i = 0; i < sub.Length; i++)
                // The profile is walked first on its own, so the drive walk passes it by. Linked
                // folders are not followed: they lead into trees walked where they stand, or back up
                // the tree without end, as /proc/<pid>/root does on Linux.
                if ((sub[i].Attributes & FileAttributes.ReparsePoint) == 0 &&
                    !string.Equals(sub[i].FullName, _userProfile, StringComparison.OrdinalIgnoreCase))
                    WalkDirectoryTree(sub[i]);
        }
        #endregion // BackgroundWorker

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            if (e != null)
                e = new RunWorkerCompletedEventArgs(_fileFound, e.Error, _canceled);

            base.OnRunWorkerCompleted(e);

            // Reset so the same worker can be run again.
            _fileFound = string.Empty;
            _isFileFound = _canceled = false;
        }

        public bool YeildFirstFindOnly { get; set; }
        public bool SearchUserDirOnly { get; set; }
    }
}
