// Stand-in for Telerik UI for WinForms: the list (RadListControl, RadListDataItem and its collection) the console uses.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// An item of a list: a value shown as a text (with simple markup) and an image.
    /// </summary>
    public class RadListDataItem
    {
        private string text;
        private int height = 20;
        private Font font;
        private Image image;
        private bool enabled = true;

        public object Value { get; set; }

        public object Tag { get; set; }

        public TextImageRelation TextImageRelation { get; set; }

        /// <summary>
        /// The text; it may hold the markup &lt;html&gt;, &lt;b&gt;, &lt;i&gt;, &lt;span style="color:#rrggbb"&gt; and &lt;br&gt;.
        /// </summary>
        public string Text
        {
            get { return this.text; }
            set { this.text = value; this.Changed(); }
        }

        public int Height
        {
            get { return this.height; }
            set { this.height = value; this.Changed(); }
        }

        public Font Font
        {
            get { return this.font; }
            set { this.font = value; this.Changed(); }
        }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.Changed(); }
        }

        /// <summary>
        /// Whether the item can be selected; a disabled item is listed greyed.
        /// </summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.Changed(); }
        }

        /// <summary>
        /// The collection that holds the item.
        /// </summary>
        internal RadListDataItemCollection Owner { get; set; }

        /// <summary>
        /// The text without its markup.
        /// </summary>
        public override string ToString()
        {
            return RadListControl.StripMarkup(this.text);
        }

        private void Changed()
        {
            this.Owner?.OnChanged();
        }
    }

    /// <summary>
    /// The items of a list; it tells its list when they change.
    /// </summary>
    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly Action changed;

        /// <summary>
        /// Creates a collection that calls back on each change.
        /// </summary>
        internal RadListDataItemCollection(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>
        /// Tells the list that the items changed.
        /// </summary>
        internal void OnChanged()
        {
            this.changed();
        }

        /// <inheritdoc/>
        protected override void InsertItem(int index, RadListDataItem item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
            this.changed();
        }

        /// <inheritdoc/>
        protected override void SetItem(int index, RadListDataItem item)
        {
            this[index].Owner = null;
            item.Owner = this;
            base.SetItem(index, item);
            this.changed();
        }

        /// <inheritdoc/>
        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            this.changed();
        }

        /// <inheritdoc/>
        protected override void ClearItems()
        {
            foreach (RadListDataItem item in this)
            {
                item.Owner = null;
            }

            base.ClearItems();
            this.changed();
        }
    }

    /// <summary>
    /// A themed list that draws its items (image, markup text) and shows only those its filter accepts.
    /// </summary>
    public class RadListControl : ListBox, ISupportInitialize
    {
        private static readonly Regex Markup = new Regex("<[^>]*>|[^<]+");
        private Predicate<RadListDataItem> filter;

        /// <summary>
        /// Creates an empty list.
        /// </summary>
        public RadListControl()
        {
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.IntegralHeight = false;
            this.Items = new RadListDataItemCollection(this.ShowItems);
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
        /// All items, shown or filtered out.
        /// </summary>
        public new RadListDataItemCollection Items { get; }

        /// <summary>
        /// The selected item, or null.
        /// </summary>
        public new RadListDataItem SelectedItem
        {
            get { return base.SelectedItem as RadListDataItem; }
        }

        /// <summary>
        /// The selected item's value, or null.
        /// </summary>
        public new object SelectedValue
        {
            get { return this.SelectedItem?.Value; }
        }

        /// <summary>
        /// Shows only the items it accepts; null shows all.
        /// </summary>
        public Predicate<RadListDataItem> Filter
        {
            get { return this.filter; }
            set { this.filter = value; this.ShowItems(); }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// The text without its markup.
        /// </summary>
        internal static string StripMarkup(string text)
        {
            return WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(text ?? string.Empty, "<br>", " "), "<[^>]*>", string.Empty)).Trim();
        }

        /// <inheritdoc/>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                e.ItemHeight = ((RadListDataItem)base.Items[e.Index]).Height;
            }
        }

        /// <inheritdoc/>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.SelectedItem != null && !this.SelectedItem.Enabled)
            {
                this.SelectedIndex = -1;
                return;
            }

            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// Draws an item: its image, then its text with bold, italic, colour and line breaks.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= base.Items.Count)
            {
                return;
            }

            RadListDataItem item = (RadListDataItem)base.Items[e.Index];
            Rectangle bounds = e.Bounds;
            int x = bounds.X + 2;
            if (item.Image != null)
            {
                e.Graphics.DrawImage(item.Image, x, bounds.Y + ((bounds.Height - item.Image.Height) / 2), item.Image.Width, item.Image.Height);
                x += item.Image.Width + 4;
            }

            Font font = item.Font ?? this.Font;
            Color foreColor = !item.Enabled ? SystemColors.GrayText : (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : this.ForeColor;
            string text = item.Text ?? string.Empty;
            int lines = Regex.Matches(text, "<br>").Count + 1;
            int y = bounds.Y + ((bounds.Height - (lines * font.Height)) / 2);
            int left = x;
            FontStyle style = FontStyle.Regular;
            Color color = foreColor;
            foreach (Match token in Markup.Matches(text))
            {
                string value = token.Value.ToLowerInvariant();
                if (value == "<br>")
                {
                    x = left;
                    y += font.Height;
                }
                else if (value == "<b>" || value == "</b>")
                {
                    style = value[1] == '/' ? style & ~FontStyle.Bold : style | FontStyle.Bold;
                }
                else if (value == "<i>" || value == "</i>")
                {
                    style = value[1] == '/' ? style & ~FontStyle.Italic : style | FontStyle.Italic;
                }
                else if (value.StartsWith("<span"))
                {
                    Match colour = Regex.Match(value, "color:\\s*(#[0-9a-f]{6})");
                    color = colour.Success && item.Enabled ? ColorTranslator.FromHtml(colour.Groups[1].Value) : foreColor;
                }
                else if (value == "</span>")
                {
                    color = foreColor;
                }
                else if (!value.StartsWith("<"))
                {
                    string run = WebUtility.HtmlDecode(token.Value);
                    using (Font runFont = new Font(font, style))
                    {
                        TextRenderer.DrawText(e.Graphics, run, runFont, new Point(x, y), color, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
                        x += TextRenderer.MeasureText(e.Graphics, run, runFont, Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix).Width;
                    }
                }
            }
        }

        /// <summary>
        /// Lists the items the filter accepts, keeping the selection.
        /// </summary>
        private void ShowItems()
        {
            RadListDataItem selected = this.SelectedItem;
            this.BeginUpdate();
            base.Items.Clear();
            foreach (RadListDataItem item in this.Items)
            {
                if (this.filter == null || this.filter(item))
                {
                    base.Items.Add(item);
                }
            }

            if (selected != null && base.Items.Contains(selected))
            {
                base.SelectedItem = selected;
            }

            this.EndUpdate();
        }
    }
}
