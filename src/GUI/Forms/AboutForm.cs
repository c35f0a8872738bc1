using System.ComponentModel;
using System.Diagnostics;

using NotepadEnhanced.Helpers;

namespace NotepadEnhanced.GUI.Forms
{
    /// <summary>
    /// Links to the developer. The about dialog itself is not part of this source.
    /// </summary>
    public static class AboutForm
    {
        /// <summary>
        /// Opens the address in the default browser, or says why none could be started.
        /// </summary>
        public static void GotoAdress(string address)
        {
            try
            {
                Process.Start(address);
            }
            catch (Win32Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
        }
    }
}
