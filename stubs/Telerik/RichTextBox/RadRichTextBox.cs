// Stand-in for Telerik UI for WinForms: the rich text box (RadRichTextBox) the console uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.RichTextBox.Layout;
using Telerik.WinControls.RichTextBox.Model;
using Telerik.WinControls.RichTextBox.Model.Styles;

namespace Telerik.WinControls.RichTextBox
{
    /// <summary>
    /// A themed box that shows a <see cref="RadDocument"/> and shows it again whenever it changes.
    /// </summary>
    public class RadRichTextBox : System.Windows.Forms.RichTextBox, ISupportInitialize
    {
        private RadDocument document;

        /// <summary>
        /// Creates a box showing an empty document.
        /// </summary>
        public RadRichTextBox()
        {
            this.Document = new RadDocument();
        }

        /// <summary>
        /// The theme's name (kept as a plain name).
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// The values the designer sets on the root element.
        /// </summary>
        public RootRadElement RootElement { get; } = new RootRadElement();

        /// <summary>
        /// The format of a hyperlink's tool tip (kept).
        /// </summary>
        public string HyperlinkToolTipFormatString { get; set; }

        /// <summary>
        /// Whether the user cannot edit the text.
        /// </summary>
        public bool IsReadOnly
        {
            get { return this.ReadOnly; }
            set { this.ReadOnly = value; }
        }

        /// <summary>
        /// The document shown.
        /// </summary>
        public RadDocument Document
        {
            get
            {
                return this.document;
            }

            set
            {
                if (this.document != null)
                {
                    this.document.Changed -= this.DocumentChanged;
                    this.document.MovedToEnd -= this.DocumentMovedToEnd;
                }

                this.document = value;
                this.document.Changed += this.DocumentChanged;
                this.document.MovedToEnd += this.DocumentMovedToEnd;
                this.ShowDocument();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Writes the document again: styles set before the handle existed are not kept.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.ShowDocument();
        }

        private void DocumentChanged(object sender, EventArgs e)
        {
            this.ShowDocument();
        }

        private void DocumentMovedToEnd(object sender, EventArgs e)
        {
            this.SelectionStart = this.TextLength;
            this.ScrollToCaret();
        }

        /// <summary>
        /// Writes the document's paragraphs, one after another, each span in its style.
        /// </summary>
        private void ShowDocument()
        {
            this.Clear();
            bool first = true;
            foreach (Section section in this.document.Sections)
            {
                foreach (Paragraph paragraph in section.Blocks.OfType<Paragraph>())
                {
                    if (!first)
                    {
                        this.AppendText("\n");
                    }

                    first = false;
                    int start = this.TextLength;
                    foreach (Span span in paragraph.Inlines.OfType<Span>())
                    {
                        this.AppendSpan(span);
                    }

                    this.Select(start, this.TextLength - start);
                    this.SelectionAlignment = HorizontalAlignment.Left;
                }
            }

            this.Select(this.TextLength, 0);
        }

        private void AppendSpan(Span span)
        {
            int start = this.TextLength;
            this.AppendText(span.Text == FormattingSymbolLayoutBox.LINE_BREAK ? "\n" : span.Text);
            StyleDefinition style = span.Style ?? new StyleDefinition();
            string family = style.GetPropertyValue(Span.FontFamilyProperty) as string ?? this.Font.FontFamily.Name;
            object dips = style.GetPropertyValue(Span.FontSizeProperty);
            float size = dips != null ? (float)(Convert.ToDouble(dips) * 72.0 / 96.0) : this.Font.Size;
            object color = style.GetPropertyValue(Span.ForeColorProperty);
            this.Select(start, this.TextLength - start);
            this.SelectionFont = new Font(family, size, FontStyle.Regular);
            this.SelectionColor = color is Color ? (Color)color : this.ForeColor;
        }
    }
}
