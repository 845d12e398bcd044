// Stand-in for Telerik UI for WinForms: the caret of a rich text document (DocumentPosition) the console uses.
using Telerik.WinControls.RichTextBox.Model;

namespace Telerik.WinControls.RichTextBox
{
    /// <summary>
    /// A position in a document: its caret.
    /// </summary>
    public class DocumentPosition
    {
        private readonly RadDocument document;

        /// <summary>
        /// Creates the caret of a document.
        /// </summary>
        internal DocumentPosition(RadDocument document)
        {
            this.document = document;
        }

        /// <summary>
        /// Moves to the end of the document, which the box scrolls into view.
        /// </summary>
        public void MoveToLastPositionInDocument()
        {
            this.document.OnMovedToEnd();
        }
    }
}
