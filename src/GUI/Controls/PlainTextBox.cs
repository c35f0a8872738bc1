using System.Windows.Forms;

namespace NotepadEnhanced.GUI.Controls
{
    /// <summary>
    /// The editor of one document: a RichTextBox used for plain text that fills its tab.
    /// </summary>
    public class PlainTextBox : RichTextBox
    {
        public PlainTextBox()
        {
            Dock = DockStyle.Fill;
            AcceptsTab = true;
            DetectUrls = false;
        }
    }
}
