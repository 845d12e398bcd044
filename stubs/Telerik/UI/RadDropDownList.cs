// Stand-in for Telerik UI for WinForms: the drop-down list (RadDropDownList) the console uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// How a drop-down can be resized.
    /// </summary>
    public enum SizingMode
    {
        UpDownAndRightBottom
    }

    /// <summary>
    /// A themed drop-down list of <see cref="RadListDataItem"/>.
    /// </summary>
    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        private bool showing;

        /// <summary>
        /// Creates an empty list.
        /// </summary>
        public RadDropDownList()
        {
            this.Items = new RadListDataItemCollection(this.ShowItems);
        }

        /// <summary>
        /// The values the designer sets on the root element.
        /// </summary>
        public RootRadElement RootElement { get; } = new RootRadElement();

        /// <summary>
        /// The items.
        /// </summary>
        public new RadListDataItemCollection Items { get; }

        /// <summary>
        /// Whether the text can be edited.
        /// </summary>
        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// How the drop-down can be resized (kept).
        /// </summary>
        public SizingMode DropDownSizingMode { get; set; }

        /// <summary>
        /// Raised when the selected index changes, by the user or from code.
        /// </summary>
        public new event PositionChangedEventHandler SelectedIndexChanged;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <inheritdoc/>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!this.showing)
            {
                this.SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(this.SelectedIndex));
            }
        }

        /// <summary>
        /// Lists the items again, keeping the selected index; raises SelectedIndexChanged once if it moved.
        /// </summary>
        private void ShowItems()
        {
            int index = this.SelectedIndex;
            this.showing = true;
            this.BeginUpdate();
            base.Items.Clear();
            foreach (RadListDataItem item in this.Items)
            {
                base.Items.Add(item);
            }

            this.SelectedIndex = index < base.Items.Count ? index : -1;
            this.EndUpdate();
            this.showing = false;
            if (this.SelectedIndex != index)
            {
                this.OnSelectedIndexChanged(EventArgs.Empty);
            }
        }
    }
}
