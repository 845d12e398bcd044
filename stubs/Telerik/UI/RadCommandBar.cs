// Stand-in for Telerik UI for WinForms: the command bar (RadCommandBar, its rows, strips and buttons) the console uses.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Elements added in order; each addition is reported to the owner.
    /// </summary>
    public class RadElementCollection<T> : Collection<T>
        where T : RadElement
    {
        private readonly Action<T> added;

        /// <summary>
        /// Creates a collection that reports each added element.
        /// </summary>
        internal RadElementCollection(Action<T> added)
        {
            this.added = added;
        }

        /// <summary>
        /// Adds elements in order.
        /// </summary>
        public void AddRange(params T[] elements)
        {
            foreach (T element in elements)
            {
                this.Add(element);
            }
        }

        /// <inheritdoc/>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            this.added(item);
        }
    }

    /// <summary>
    /// A themed command bar: rows of strips, each shown as a tool strip.
    /// </summary>
    public class RadCommandBar : Control, ISupportInitialize
    {
        /// <summary>
        /// Creates an empty bar.
        /// </summary>
        public RadCommandBar()
        {
            this.Rows = new RadElementCollection<CommandBarRowElement>(row => row.ShowIn(this));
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
        /// The rows.
        /// </summary>
        public RadElementCollection<CommandBarRowElement> Rows { get; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// A row of a command bar.
    /// </summary>
    public class CommandBarRowElement : RadElement
    {
        private RadCommandBar bar;

        /// <summary>
        /// Creates an empty row.
        /// </summary>
        public CommandBarRowElement()
        {
            this.Strips = new RadElementCollection<CommandBarStripElement>(this.ShowStrip);
        }

        /// <summary>
        /// The strips of the row.
        /// </summary>
        public RadElementCollection<CommandBarStripElement> Strips { get; }

        /// <summary>
        /// Shows the row's strips in a bar.
        /// </summary>
        internal void ShowIn(RadCommandBar bar)
        {
            this.bar = bar;
            foreach (CommandBarStripElement strip in this.Strips)
            {
                this.ShowStrip(strip);
            }
        }

        private void ShowStrip(CommandBarStripElement strip)
        {
            if (this.bar != null)
            {
                strip.Strip.Dock = DockStyle.Top;
                this.bar.Controls.Add(strip.Strip);
            }
        }
    }

    /// <summary>
    /// A strip of a command bar: a grip, its items and an overflow button.
    /// </summary>
    public class CommandBarStripElement : RadElement
    {
        private readonly RadElement itemsLayout = new RadElement();

        /// <summary>
        /// Creates an empty strip.
        /// </summary>
        public CommandBarStripElement()
        {
            this.Items = new RadItemOwnerCollection(this.Strip.Items);
            this.Grip = new RadCommandBarGrip(this.Strip);
            this.OverflowButton = new RadCommandBarOverflowButton(this.Strip);
        }

        /// <summary>
        /// The items.
        /// </summary>
        public RadItemOwnerCollection Items { get; }

        /// <summary>
        /// The grip that moves the strip.
        /// </summary>
        public RadCommandBarGrip Grip { get; }

        /// <summary>
        /// The button that lists the items that do not fit.
        /// </summary>
        public RadCommandBarOverflowButton OverflowButton { get; }

        /// <inheritdoc/>
        public override string Name
        {
            get { return this.Strip.Name; }
            set { this.Strip.Name = value; }
        }

        /// <summary>
        /// The tool strip that shows the strip.
        /// </summary>
        internal ToolStrip Strip { get; } = new ToolStrip();

        /// <summary>
        /// The strip's elements: 0 the grip, 1 the items, 2 the overflow button.
        /// </summary>
        public RadElement GetChildAt(int index)
        {
            switch (index)
            {
                case 0:
                    return this.Grip;
                case 1:
                    return this.itemsLayout;
                case 2:
                    return this.OverflowButton;
                default:
                    throw new ArgumentOutOfRangeException(nameof(index));
            }
        }
    }

    /// <summary>
    /// The grip of a strip.
    /// </summary>
    public class RadCommandBarGrip : RadItem
    {
        private readonly ToolStrip strip;

        /// <summary>
        /// Creates the grip of a tool strip.
        /// </summary>
        internal RadCommandBarGrip(ToolStrip strip)
            : base(null)
        {
            this.strip = strip;
        }

        public string DisplayName { get; set; }

        public bool RightToLeft { get; set; }

        public bool TextWrap { get; set; }

        /// <inheritdoc/>
        protected override void OnPropertyChanged(RadProperty property)
        {
            this.strip.GripStyle = this.Visibility == ElementVisibility.Visible ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
        }
    }

    /// <summary>
    /// The overflow button of a strip.
    /// </summary>
    public class RadCommandBarOverflowButton : RadItem
    {
        private readonly ToolStrip strip;

        /// <summary>
        /// Creates the overflow button of a tool strip.
        /// </summary>
        internal RadCommandBarOverflowButton(ToolStrip strip)
            : base(null)
        {
            this.strip = strip;
        }

        public string DisplayName { get; set; }

        public bool RightToLeft { get; set; }

        public bool TextWrap { get; set; }

        /// <inheritdoc/>
        protected override void OnPropertyChanged(RadProperty property)
        {
            this.strip.CanOverflow = this.Visibility == ElementVisibility.Visible;
        }
    }

    /// <summary>
    /// An item of a command bar strip.
    /// </summary>
    public class RadCommandBarBaseItem : RadItem
    {
        /// <summary>
        /// Wraps a tool strip item.
        /// </summary>
        internal RadCommandBarBaseItem(ToolStripItem item)
            : base(item)
        {
        }

        /// <summary>
        /// The image.
        /// </summary>
        public Image Image
        {
            get { return this.Item.Image; }
            set { this.Item.Image = value; }
        }

        /// <summary>
        /// Where the item sits: a right alignment puts it at the strip's right end.
        /// </summary>
        public override ContentAlignment Alignment
        {
            get
            {
                return base.Alignment;
            }

            set
            {
                base.Alignment = value;
                this.Item.Alignment = value.ToString().EndsWith("Right") ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            }
        }
    }

    /// <summary>
    /// A button of a command bar strip.
    /// </summary>
    public class CommandBarButton : RadCommandBarBaseItem
    {
        /// <summary>
        /// Creates an empty button.
        /// </summary>
        public CommandBarButton()
            : base(new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Image })
        {
            this.Item.Click += (sender, e) => this.Click?.Invoke(this, e);
        }

        /// <summary>
        /// Raised when the button is clicked.
        /// </summary>
        public event EventHandler Click;
    }

    /// <summary>
    /// A command bar button that opens a menu of its items.
    /// </summary>
    public class CommandBarDropDownButton : RadCommandBarBaseItem
    {
        /// <summary>
        /// Creates an empty button.
        /// </summary>
        public CommandBarDropDownButton()
            : base(new ToolStripDropDownButton { DisplayStyle = ToolStripItemDisplayStyle.Image })
        {
            this.Items = new RadItemOwnerCollection(((ToolStripDropDownButton)this.Item).DropDownItems);
        }

        /// <summary>
        /// The menu's items.
        /// </summary>
        public RadItemOwnerCollection Items { get; }

        /// <summary>
        /// Whether drawing is clipped to the button (kept).
        /// </summary>
        public bool ClipDrawing { get; set; }
    }
}
