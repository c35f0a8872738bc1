namespace NotepadEnhanced.GUI.Controls
{
    /// <summary>
    /// How a LineNumberStrip sets its numbers apart.
    /// </summary>
    public enum LineNumberStyle
    {
        /// <summary>Numbers only.</summary>
        None,
        /// <summary>Every other line's band is filled with the strip's OffsetColor.</summary>
        OffsetColors,
        /// <summary>Each number is boxed in the strip's BoxedLineColor.</summary>
        Boxed
    }
}
