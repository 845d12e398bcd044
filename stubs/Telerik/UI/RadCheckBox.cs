// Stand-in for Telerik UI for WinForms: the toggle controls (RadCheckBox, RadRadioButton) the console uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The data of a toggle state change.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Handles a toggle state change.
    /// </summary>
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    /// <summary>
    /// A themed check box: IsChecked, Checked and ToggleState are one state.
    /// </summary>
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        private ToggleState reportedState;

        /// <summary>
        /// The theme's name (kept as a plain name).
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// The values the designer sets on the root element.
        /// </summary>
        public RootRadElement RootElement { get; } = new RootRadElement();

        /// <summary>
        /// Whether the box is checked.
        /// </summary>
        public bool IsChecked
        {
            get { return this.Checked; }
            set { this.Checked = value; }
        }

        /// <summary>
        /// The state of the box.
        /// </summary>
        public ToggleState ToggleState
        {
            get { return (ToggleState)(int)this.CheckState; }
            set { this.CheckState = (CheckState)(int)value; }
        }

        /// <summary>
        /// Raised when the state really changes, by the user or from code.
        /// </summary>
        public event StateChangedEventHandler ToggleStateChanged;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <inheritdoc/>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            this.RaiseToggleStateChanged();
        }

        /// <inheritdoc/>
        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            this.RaiseToggleStateChanged();
        }

        /// <summary>
        /// Raises ToggleStateChanged once per real change (Checked and CheckState report the same change).
        /// </summary>
        private void RaiseToggleStateChanged()
        {
            if (this.ToggleState != this.reportedState)
            {
                this.reportedState = this.ToggleState;
                this.ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
            }
        }
    }

    /// <summary>
    /// A themed radio button: IsChecked, Checked and ToggleState are one state.
    /// </summary>
    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        /// <summary>
        /// The theme's name (kept as a plain name).
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// The values the designer sets on the root element.
        /// </summary>
        public RootRadElement RootElement { get; } = new RootRadElement();

        /// <summary>
        /// Whether the button is checked.
        /// </summary>
        public bool IsChecked
        {
            get { return this.Checked; }
            set { this.Checked = value; }
        }

        /// <summary>
        /// The state of the button.
        /// </summary>
        public ToggleState ToggleState
        {
            get { return this.Checked ? ToggleState.On : ToggleState.Off; }
            set { this.Checked = value == ToggleState.On; }
        }

        /// <summary>
        /// Raised when the state really changes, by the user or from code.
        /// </summary>
        public event StateChangedEventHandler ToggleStateChanged;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <inheritdoc/>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            this.ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }
    }
}
