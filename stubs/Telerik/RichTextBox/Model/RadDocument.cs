// Stand-in for Telerik UI for WinForms: the rich text document model (RadDocument, sections, paragraphs, spans) the console uses.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using Telerik.WinControls.RichTextBox.Layout;
using Telerik.WinControls.RichTextBox.Model.Styles;

namespace Telerik.WinControls.RichTextBox.Model
{
    /// <summary>
    /// The styles of a span's text.
    /// </summary>
    public enum TextStyle
    {
        Normal
    }

    /// <summary>
    /// Converts units of a document.
    /// </summary>
    public static class Unit
    {
        /// <summary>
        /// Points to device-independent pixels (1/96 inch).
        /// </summary>
        public static double PointToDip(double points)
        {
            return points * 96.0 / 72.0;
        }
    }

    /// <summary>
    /// A part of a document; a change is reported up to the document.
    /// </summary>
    public class DocumentElement
    {
        /// <summary>
        /// The element that holds this one.
        /// </summary>
        internal DocumentElement Parent { get; set; }

        /// <summary>
        /// Reports a change up to the document.
        /// </summary>
        internal virtual void OnChanged()
        {
            this.Parent?.OnChanged();
        }
    }

    /// <summary>
    /// The children of a document element.
    /// </summary>
    public class DocumentElementCollection<T> : Collection<T>
        where T : DocumentElement
    {
        private readonly DocumentElement owner;

        /// <summary>
        /// Creates the children of an element.
        /// </summary>
        internal DocumentElementCollection(DocumentElement owner)
        {
            this.owner = owner;
        }

        /// <inheritdoc/>
        protected override void InsertItem(int index, T item)
        {
            item.Parent = this.owner;
            base.InsertItem(index, item);
            this.owner.OnChanged();
        }

        /// <inheritdoc/>
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.owner.OnChanged();
        }

        /// <inheritdoc/>
        protected override void ClearItems()
        {
            base.ClearItems();
            this.owner.OnChanged();
        }

        /// <inheritdoc/>
        protected override void SetItem(int index, T item)
        {
            item.Parent = this.owner;
            base.SetItem(index, item);
            this.owner.OnChanged();
        }
    }

    /// <summary>
    /// A block of a section.
    /// </summary>
    public class Block : DocumentElement
    {
    }

    /// <summary>
    /// A run of a paragraph.
    /// </summary>
    public class Inline : DocumentElement
    {
    }

    /// <summary>
    /// The sections of a document.
    /// </summary>
    public class SectionCollection : DocumentElementCollection<Section>
    {
        internal SectionCollection(DocumentElement owner)
            : base(owner)
        {
        }

        /// <summary>
        /// The first section, or null.
        /// </summary>
        public Section First
        {
            get { return this.Count > 0 ? this[0] : null; }
        }
    }

    /// <summary>
    /// The blocks of a section.
    /// </summary>
    public class BlockCollection : DocumentElementCollection<Block>
    {
        internal BlockCollection(DocumentElement owner)
            : base(owner)
        {
        }

        /// <summary>
        /// The last block, or null.
        /// </summary>
        public Block Last
        {
            get { return this.Count > 0 ? this[this.Count - 1] : null; }
        }

        /// <summary>
        /// Inserts a block before another.
        /// </summary>
        public void AddBefore(Block existing, Block newBlock)
        {
            int index = this.IndexOf(existing);
            if (index < 0)
            {
                throw new ArgumentException("The block is not in this section.", nameof(existing));
            }

            this.Insert(index, newBlock);
        }
    }

    /// <summary>
    /// The runs of a paragraph.
    /// </summary>
    public class InlineCollection : DocumentElementCollection<Inline>
    {
        internal InlineCollection(DocumentElement owner)
            : base(owner)
        {
        }
    }

    /// <summary>
    /// A document: sections of paragraphs of styled spans. A new document holds one section with one empty paragraph.
    /// </summary>
    public class RadDocument : DocumentElement
    {
        /// <summary>
        /// Creates a document with one section holding one empty paragraph.
        /// </summary>
        public RadDocument()
        {
            this.Sections = new SectionCollection(this);
            this.CaretPosition = new DocumentPosition(this);
            Section section = new Section();
            section.Blocks.Add(new Paragraph());
            this.Sections.Add(section);
        }

        /// <summary>
        /// Raised when the content changes.
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// Raised when the caret moves to the end.
        /// </summary>
        internal event EventHandler MovedToEnd;

        public double ParagraphDefaultSpacingBefore { get; set; }

        public SizeF PageViewMargin { get; set; }

        public double LineSpacing { get; set; }

        /// <summary>
        /// The sections.
        /// </summary>
        public SectionCollection Sections { get; }

        /// <summary>
        /// The caret.
        /// </summary>
        public DocumentPosition CaretPosition { get; }

        /// <inheritdoc/>
        internal override void OnChanged()
        {
            this.Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises MovedToEnd.
        /// </summary>
        internal void OnMovedToEnd()
        {
            this.MovedToEnd?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A section of a document.
    /// </summary>
    public class Section : Block
    {
        /// <summary>
        /// Creates an empty section.
        /// </summary>
        public Section()
        {
            this.Blocks = new BlockCollection(this);
        }

        /// <summary>
        /// The blocks.
        /// </summary>
        public BlockCollection Blocks { get; }
    }

    /// <summary>
    /// A paragraph of spans.
    /// </summary>
    public class Paragraph : Block
    {
        /// <summary>
        /// Creates an empty paragraph.
        /// </summary>
        public Paragraph()
        {
            this.Inlines = new InlineCollection(this);
        }

        /// <summary>
        /// The spans.
        /// </summary>
        public InlineCollection Inlines { get; }

        public RadTextAlignment TextAlignment { get; set; }
    }

    /// <summary>
    /// A styled run of text.
    /// </summary>
    public class Span : Inline
    {
        public static readonly StylePropertyDefinition FontFamilyProperty = new StylePropertyDefinition();

        public static readonly StylePropertyDefinition FontSizeProperty = new StylePropertyDefinition();

        public static readonly StylePropertyDefinition ForeColorProperty = new StylePropertyDefinition();

        public static readonly StylePropertyDefinition FontStyleProperty = new StylePropertyDefinition();

        /// <summary>
        /// Creates a span of text.
        /// </summary>
        public Span(string text)
        {
            this.Text = text;
        }

        /// <summary>
        /// The text; <see cref="FormattingSymbolLayoutBox.LINE_BREAK"/> breaks the line.
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// The style (font family, size in DIPs, colour, text style).
        /// </summary>
        public StyleDefinition Style { get; set; }
    }
}
