// Stand-in for Telerik UI for WinForms: the menus (RadContextMenu, RadContextMenuManager, RadMenuItem and its kin) the console uses.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The items of a menu or drop-down button; each is shown in the owner's tool strip.
    /// </summary>
    public class RadItemOwnerCollection : Collection<RadItem>
    {
        private readonly ToolStripItemCollection target;

        /// <summary>
        /// Creates a collection shown in a tool strip's items.
        /// </summary>
        internal RadItemOwnerCollection(ToolStripItemCollection target)
        {
            this.target = target;
        }

        /// <summary>
        /// Adds items in order.
        /// </summary>
        public void AddRange(params RadItem[] items)
        {
            foreach (RadItem item in items)
            {
                this.Add(item);
            }
        }

        /// <inheritdoc/>
        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            this.target.Insert(index, item.Item);
        }

        /// <inheritdoc/>
        protected override void RemoveItem(int index)
        {
            this.target.Remove(this[index].Item);
            base.RemoveItem(index);
        }

        /// <inheritdoc/>
        protected override void ClearItems()
        {
            this.target.Clear();
            base.ClearItems();
        }

        /// <inheritdoc/>
        protected override void SetItem(int index, RadItem item)
        {
            this.RemoveItem(index);
            this.InsertItem(index, item);
        }
    }

    /// <summary>
    /// A context menu.
    /// </summary>
    public class RadContextMenu : Component
    {
        /// <summary>
        /// Creates a menu owned by a container.
        /// </summary>
        public RadContextMenu(IContainer container)
        {
            container?.Add(this);
            this.Items = new RadItemOwnerCollection(this.Strip.Items);
        }

        /// <summary>
        /// The menu's items.
        /// </summary>
        public RadItemOwnerCollection Items { get; }

        /// <summary>
        /// The theme's name (kept as a plain name).
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// The strip that shows the menu.
        /// </summary>
        internal ContextMenuStrip Strip { get; } = new ContextMenuStrip();

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Strip.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Opens a context menu when a control is right-clicked.
    /// </summary>
    public class RadContextMenuManager : Component
    {
        /// <summary>
        /// Sets the menu a control opens on a right click.
        /// </summary>
        public void SetRadContextMenu(Control control, RadContextMenu menu)
        {
            control.ContextMenuStrip = menu?.Strip;
        }
    }

    /// <summary>
    /// A menu item: clickable, checkable, with sub-items.
    /// </summary>
    public class RadMenuItem : RadItem
    {
        /// <summary>
        /// Creates an empty item.
        /// </summary>
        public RadMenuItem()
            : base(new ToolStripMenuItem())
        {
            this.MenuItem.Click += (sender, e) => this.Click?.Invoke(this, e);
            this.Items = new RadItemOwnerCollection(this.MenuItem.DropDownItems);
        }

        /// <summary>
        /// Raised when the item is clicked, after CheckOnClick has flipped the state.
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// Whether a click flips the check.
        /// </summary>
        public bool CheckOnClick
        {
            get { return this.MenuItem.CheckOnClick; }
            set { this.MenuItem.CheckOnClick = value; }
        }

        /// <summary>
        /// The check state; On shows the check mark.
        /// </summary>
        public ToggleState ToggleState
        {
            get { return (ToggleState)(int)this.MenuItem.CheckState; }
            set { this.MenuItem.CheckState = (CheckState)(int)value; }
        }

        /// <summary>
        /// The sub-items.
        /// </summary>
        public RadItemOwnerCollection Items { get; }

        private ToolStripMenuItem MenuItem
        {
            get { return (ToolStripMenuItem)this.Item; }
        }
    }

    /// <summary>
    /// A caption inside a menu.
    /// </summary>
    public class RadMenuHeaderItem : RadItem
    {
        /// <summary>
        /// Creates an empty caption.
        /// </summary>
        public RadMenuHeaderItem()
            : base(new ToolStripLabel())
        {
            this.Item.Font = new Font(this.Item.Font, FontStyle.Bold);
        }
    }

    /// <summary>
    /// A separator line inside a menu.
    /// </summary>
    public class RadMenuSeparatorItem : RadItem
    {
        /// <summary>
        /// Creates a separator.
        /// </summary>
        public RadMenuSeparatorItem()
            : base(new ToolStripSeparator())
        {
        }
    }
}
