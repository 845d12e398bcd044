// Stand-in for Telerik UI for WinForms: the element model (RadElement, RadItem, RootRadElement) the console uses.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>
    /// How an element is shown.
    /// </summary>
    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    /// <summary>
    /// How an element sizes itself.
    /// </summary>
    public enum RadAutoSizeMode
    {
        WrapAroundChildren
    }

    /// <summary>
    /// Whether a drop-down list can be edited.
    /// </summary>
    public enum RadDropDownStyle
    {
        DropDownList,
        DropDown
    }

    /// <summary>
    /// Identifies a value that <see cref="RadElement.SetValue"/> stores.
    /// </summary>
    public class RadProperty
    {
        /// <summary>
        /// Creates a property with its default value.
        /// </summary>
        internal RadProperty(object defaultValue)
        {
            this.DefaultValue = defaultValue;
        }

        /// <summary>
        /// The value an element has until one is set.
        /// </summary>
        internal object DefaultValue { get; }
    }

    /// <summary>
    /// A visual element: stores its layout values and its visibility.
    /// </summary>
    public class RadElement
    {
        /// <summary>
        /// The visibility of an element.
        /// </summary>
        public static readonly RadProperty VisibilityProperty = new RadProperty(ElementVisibility.Visible);

        private readonly Dictionary<RadProperty, object> values = new Dictionary<RadProperty, object>();
        private readonly Dictionary<RadProperty, object> defaults = new Dictionary<RadProperty, object>();

        public string AccessibleDescription { get; set; }

        public string AccessibleName { get; set; }

        /// <summary>
        /// Where the element sits in its owner.
        /// </summary>
        public virtual ContentAlignment Alignment { get; set; }

        public float AngleTransform { get; set; }

        public bool FlipText { get; set; }

        public string KeyTip { get; set; }

        public Padding Margin { get; set; }

        public Padding Padding { get; set; }

        public Orientation TextOrientation { get; set; }

        public string ToolTipText { get; set; }

        public Size MinSize { get; set; }

        public Size MaxSize { get; set; }

        public bool StretchHorizontally { get; set; }

        public bool StretchVertically { get; set; }

        /// <summary>
        /// The element's name.
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// The element's text.
        /// </summary>
        public virtual string Text { get; set; }

        /// <summary>
        /// Whether the element answers the user.
        /// </summary>
        public virtual bool Enabled { get; set; } = true;

        /// <summary>
        /// Whether the element is shown (the value of <see cref="VisibilityProperty"/>).
        /// </summary>
        public ElementVisibility Visibility
        {
            get { return (ElementVisibility)this.GetValue(VisibilityProperty); }
            set { this.SetValue(VisibilityProperty, value); }
        }

        /// <summary>
        /// Sets a property's value.
        /// </summary>
        public void SetValue(RadProperty property, object value)
        {
            this.values[property] = value;
            this.OnPropertyChanged(property);
        }

        /// <summary>
        /// Sets the value a property falls back to when none is set.
        /// </summary>
        public void SetDefaultValueOverride(RadProperty property, object value)
        {
            this.defaults[property] = value;
            this.OnPropertyChanged(property);
        }

        /// <summary>
        /// Reads a property's value.
        /// </summary>
        internal object GetValue(RadProperty property)
        {
            object value;
            if (this.values.TryGetValue(property, out value) || this.defaults.TryGetValue(property, out value))
            {
                return value;
            }

            return property.DefaultValue;
        }

        /// <summary>
        /// Called after a property's value changes.
        /// </summary>
        protected virtual void OnPropertyChanged(RadProperty property)
        {
        }
    }

    /// <summary>
    /// An element shown through a Windows Forms tool strip item (menus, command bars).
    /// </summary>
    public class RadItem : RadElement
    {
        /// <summary>
        /// Wraps a tool strip item.
        /// </summary>
        internal RadItem(ToolStripItem item)
        {
            this.Item = item;
            if (item != null)
            {
                item.Tag = this;
            }
        }

        /// <summary>
        /// The tool strip item that shows this element (null when it shows nothing).
        /// </summary>
        internal ToolStripItem Item { get; }

        /// <inheritdoc/>
        public override string Name
        {
            get { return base.Name; }
            set { base.Name = value; if (this.Item != null) { this.Item.Name = value; } }
        }

        /// <inheritdoc/>
        public override string Text
        {
            get { return this.Item != null ? this.Item.Text : base.Text; }
            set { base.Text = value; if (this.Item != null) { this.Item.Text = value; } }
        }

        /// <inheritdoc/>
        public override bool Enabled
        {
            get { return this.Item != null ? this.Item.Enabled : base.Enabled; }
            set { base.Enabled = value; if (this.Item != null) { this.Item.Enabled = value; } }
        }

        /// <inheritdoc/>
        protected override void OnPropertyChanged(RadProperty property)
        {
            if (property == VisibilityProperty && this.Item != null)
            {
                this.Item.Visible = this.Visibility == ElementVisibility.Visible;
            }
        }
    }

    /// <summary>
    /// The root element of a control: the values its designer sets.
    /// </summary>
    public class RootRadElement : RadElement
    {
        public Rectangle ControlBounds { get; set; }

        public RadAutoSizeMode AutoSizeMode { get; set; }

        public bool ApplyShapeToControl { get; set; }
    }
}
