/*
 * Builds the list of interface languages. It always includes English, plus each short-named
 * subfolder of the startup folder whose name is a known culture. The constructor fills the list
 * once. DefaultCultureIndex is set only by ToStringArray, so that method must run before the index
 * is read. Errors are shown in a message box rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using NotepadEnhanced.Helpers;

namespace NotepadEnhanced
{
    internal class SupportedCultures
    {
        private readonly List<CultureInfo> _cultures = new List<CultureInfo>();

        public SupportedCultures()
        {
            SetSupportedCultures();
        }

        private void SetSupportedCultures()
        {
            try
            {
                // Only short folder names match this pattern, so a folder such as zh-CN is not
                // listed.
                var cultureDir = Directory.GetDirectories(Application.StartupPath, "??", SearchOption.TopDirectoryOnly);

                // Always hard-append English since that's our 'default' language...
                _cultures.Add(CultureInfo.GetCultureInfo("en"));
                foreach (var sub in cultureDir.Select(dir => new DirectoryInfo(dir)))
                {
                    try
                    {
                        _cultures.Add(CultureInfo.GetCultureInfo(sub.Name));
                    }
                    catch (CultureNotFoundException ex)
                    {
                        // An unknown folder name is shown and passed over; the folders after it
                        // are still listed.
                        MsgBox.Show(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // If listing the folders fails, English has not been added yet, so All stays
                // empty.
                MsgBox.Show(ex.Message);
            }
        }

        public string[] ToStringArray()
        {
            var cultureNames = new List<string>();
            // Later matches overwrite earlier ones. With a current culture of de-DE, an entry
            // named de matches through Parent.Name. If nothing matches, the index keeps its
            // previous value, which is 0 on the first call.
            for (var i = 0; i < _cultures.Count; i++)
            {
                // Compare English-based content of currentCulture...
                if (_cultures[i].Name.Equals(Thread.CurrentThread.CurrentCulture.Name) ||
                    _cultures[i].Name.Equals(Thread.CurrentThread.CurrentCulture.Parent.Name))
                    DefaultCultureIndex = i;

                // Names keep the order of All, so an index picked from this array selects the same
                // CultureInfo there.
                cultureNames.Add(_cultures[i].NativeName);
            }
            return cultureNames.ToArray();
        }

        /// <summary>
        /// Returns the live list itself, so changes made through All affect later calls.
        /// </summary>
        public List<CultureInfo> All { get { return _cultures; } }

        public int DefaultCultureIndex { get; private set; }
    }
}
