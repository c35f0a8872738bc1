using System.Diagnostics;

namespace NotepadEnhanced.GUI.Forms
{
    /// <summary>
    /// Links to the developer. The about dialog itself is not part of this source.
    /// </summary>
    public static class AboutForm
    {
        /// <summary>
        /// Opens the address in the default browser.
        /// </summary>
        public static void GotoAdress(string address)
        {
            Process.Start(address);
        }
    }
}
