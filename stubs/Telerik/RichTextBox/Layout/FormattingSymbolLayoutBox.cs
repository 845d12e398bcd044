// Stand-in for Telerik UI for WinForms: the rich text layout symbols (RadTextAlignment, FormattingSymbolLayoutBox) the console uses.
namespace Telerik.WinControls.RichTextBox.Layout
{
    /// <summary>
    /// The alignment of a paragraph.
    /// </summary>
    public enum RadTextAlignment
    {
        Left
    }

    /// <summary>
    /// The formatting symbols of a document.
    /// </summary>
    public static class FormattingSymbolLayoutBox
    {
        /// <summary>
        /// The text of a span that breaks the line inside a paragraph.
        /// </summary>
        public const string LINE_BREAK = "\n";
    }
}
