using System.Windows.Forms;

namespace NotepadEnhanced.Helpers
{
    /// <summary>
    /// Message boxes captioned with the program's name.
    /// </summary>
    internal static class MsgBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text, Application.ProductName);
        }

        /// <summary>
        /// This overload takes the icon before the buttons, while MessageBox.Show takes the buttons
        /// first.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, Application.ProductName, buttons, icon);
        }
    }
}
