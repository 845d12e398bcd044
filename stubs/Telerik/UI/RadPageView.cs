// Stand-in for Telerik UI for WinForms: the tabbed page view (RadPageView, its pages, strip and items) the console uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Which buttons the tab strip shows.
    /// </summary>
    public enum StripViewButtons
    {
        None,
        All
    }

    /// <summary>
    /// A page of a page view.
    /// </summary>
    public class RadPageViewPage : TabPage
    {
        /// <summary>
        /// Creates an empty page.
        /// </summary>
        public RadPageViewPage()
        {
            this.Item = new RadPageViewItem(this);
        }

        /// <summary>
        /// The page's tab.
        /// </summary>
        internal RadPageViewItem Item { get; }
    }

    /// <summary>
    /// The tab of one page.
    /// </summary>
    public class RadPageViewItem : RadElement
    {
        /// <summary>
        /// Creates the tab of a page.
        /// </summary>
        internal RadPageViewItem(RadPageViewPage page)
        {
            this.Page = page;
        }

        /// <summary>
        /// The page.
        /// </summary>
        public RadPageViewPage Page { get; }

        /// <summary>
        /// The tab's buttons; collapsing it hides the tab's close button.
        /// </summary>
        public RadElement ButtonsPanel { get; } = new RadElement();
    }

    /// <summary>
    /// The data of a page event.
    /// </summary>
    public class RadPageViewEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the data of an event of a page.
        /// </summary>
        internal RadPageViewEventArgs(RadPageViewPage page)
        {
            this.Page = page;
        }

        /// <summary>
        /// The page.
        /// </summary>
        public RadPageViewPage Page { get; }
    }

    /// <summary>
    /// The pages of a page view; removing one raises PageRemoved.
    /// </summary>
    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
    {
        private readonly RadPageView owner;

        /// <summary>
        /// Creates the pages of a view.
        /// </summary>
        internal RadPageViewPageCollection(RadPageView owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Adds a page.
        /// </summary>
        public void Add(RadPageViewPage page)
        {
            this.owner.TabPages.Add(page);
        }

        /// <summary>
        /// Removes a page and raises PageRemoved for it.
        /// </summary>
        public void Remove(RadPageViewPage page)
        {
            if (this.owner.TabPages.Contains(page))
            {
                // The focus leaves the page first: Mono's tab control, re-entered as the last page goes, fails.
                var container = this.owner.GetContainerControl() as ContainerControl;
                if (container != null && page.Contains(container.ActiveControl))
                {
                    container.ActiveControl = this.owner;
                }

                this.owner.TabPages.Remove(page);
                this.owner.OnPageRemoved(new RadPageViewEventArgs(page));
            }
        }

        /// <summary>
        /// Removes every page, raising PageRemoved for each.
        /// </summary>
        public void Clear()
        {
            foreach (RadPageViewPage page in this.ToList())
            {
                this.Remove(page);
            }
        }

        /// <inheritdoc/>
        public IEnumerator<RadPageViewPage> GetEnumerator()
        {
            return this.owner.TabPages.OfType<RadPageViewPage>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// The element that lays out a view's tabs.
    /// </summary>
    public class RadPageViewElement : RadElement
    {
        /// <summary>
        /// Creates the element of a view.
        /// </summary>
        internal RadPageViewElement(RadPageView owner)
        {
            this.Owner = owner;
            this.ContentArea = new RadPageViewContentAreaElement(this);
        }

        /// <summary>
        /// The area that shows the selected page.
        /// </summary>
        public RadElement ContentArea { get; }

        /// <summary>
        /// The tabs, one per page, in order.
        /// </summary>
        public IEnumerable<RadPageViewItem> Items
        {
            get { return this.Owner.Pages.Select(page => page.Item); }
        }

        /// <summary>
        /// The view.
        /// </summary>
        internal RadPageView Owner { get; }
    }

    /// <summary>
    /// The tab strip of a view.
    /// </summary>
    public class RadPageViewStripElement : RadPageViewElement
    {
        private bool showItemCloseButton;

        /// <summary>
        /// Creates the strip of a view.
        /// </summary>
        internal RadPageViewStripElement(RadPageView owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Whether each tab has a close button that removes its page.
        /// </summary>
        public bool ShowItemCloseButton
        {
            get
            {
                return this.showItemCloseButton;
            }

            set
            {
                this.showItemCloseButton = value;
                this.Owner.DrawMode = value ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
                this.Owner.Padding = new Point(value ? 18 : 6, 3);
            }
        }

        /// <summary>
        /// The strip's scroll buttons (the tab control scrolls its tabs by itself).
        /// </summary>
        public StripViewButtons StripButtons { get; set; }
    }

    /// <summary>
    /// The area that shows the selected page.
    /// </summary>
    public class RadPageViewContentAreaElement : RadElement
    {
        /// <summary>
        /// Creates the content area of a view's element.
        /// </summary>
        internal RadPageViewContentAreaElement(RadPageViewElement owner)
        {
            this.Owner = owner;
        }

        /// <summary>
        /// The element the area belongs to.
        /// </summary>
        public RadPageViewElement Owner { get; }
    }

    /// <summary>
    /// A themed view of tabbed pages.
    /// </summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        private const int CloseButtonSize = 14;

        /// <summary>
        /// Creates an empty view.
        /// </summary>
        public RadPageView()
        {
            this.Pages = new RadPageViewPageCollection(this);
            this.ViewElement = new RadPageViewStripElement(this);
        }

        /// <summary>
        /// Raised once for each page removed.
        /// </summary>
        public event EventHandler<RadPageViewEventArgs> PageRemoved;

        /// <summary>
        /// The theme's name (kept as a plain name).
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// The values the designer sets on the root element.
        /// </summary>
        public RootRadElement RootElement { get; } = new RootRadElement();

        /// <summary>
        /// The pages.
        /// </summary>
        public RadPageViewPageCollection Pages { get; }

        /// <summary>
        /// The selected page.
        /// </summary>
        public RadPageViewPage SelectedPage
        {
            get { return this.SelectedTab as RadPageViewPage; }
            set { this.SelectedTab = value; }
        }

        /// <summary>
        /// The tab strip.
        /// </summary>
        public RadPageViewElement ViewElement { get; }

        /// <summary>
        /// The view's elements: 0 is the tab strip.
        /// </summary>
        public RadElement GetChildAt(int index)
        {
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            return this.ViewElement;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Raises PageRemoved.
        /// </summary>
        internal void OnPageRemoved(RadPageViewEventArgs e)
        {
            this.PageRemoved?.Invoke(this, e);
        }

        /// <summary>
        /// Draws a tab: its text and, unless hidden, its close button.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.TabCount)
            {
                return;
            }

            RadPageViewPage page = this.TabPages[e.Index] as RadPageViewPage;
            Rectangle bounds = e.Bounds;
            TextRenderer.DrawText(e.Graphics, this.TabPages[e.Index].Text, this.Font, bounds, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            if (page != null && this.HasCloseButton(page))
            {
                Rectangle close = this.GetCloseButtonBounds(bounds);
                using (Pen pen = new Pen(this.ForeColor, 2))
                {
                    e.Graphics.DrawLine(pen, close.Left + 3, close.Top + 3, close.Right - 3, close.Bottom - 3);
                    e.Graphics.DrawLine(pen, close.Left + 3, close.Bottom - 3, close.Right - 3, close.Top + 3);
                }
            }

            base.OnDrawItem(e);
        }

        /// <summary>
        /// A click on a tab's close button removes its page.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            for (int i = 0; i < this.TabCount; i++)
            {
                RadPageViewPage page = this.TabPages[i] as RadPageViewPage;
                if (page != null && this.HasCloseButton(page) && this.GetCloseButtonBounds(this.GetTabRect(i)).Contains(e.Location))
                {
                    this.Pages.Remove(page);
                    return;
                }
            }

            base.OnMouseDown(e);
        }

        private bool HasCloseButton(RadPageViewPage page)
        {
            return ((RadPageViewStripElement)this.ViewElement).ShowItemCloseButton && page.Item.ButtonsPanel.Visibility == ElementVisibility.Visible;
        }

        private Rectangle GetCloseButtonBounds(Rectangle tab)
        {
            return new Rectangle(tab.Right - CloseButtonSize - 3, tab.Top + ((tab.Height - CloseButtonSize) / 2), CloseButtonSize, CloseButtonSize);
        }
    }
}
