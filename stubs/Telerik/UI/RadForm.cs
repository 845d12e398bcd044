// Stand-in for Telerik UI for WinForms: the form (RadForm, its title bar elements, RadMessageBoxForm) the console uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A themed form.
    /// </summary>
    public class RadForm : Form, ISupportInitialize
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;

        /// <summary>
        /// Creates the form and its title bar elements.
        /// </summary>
        public RadForm()
        {
            this.FormElement = new RadFormElement(this);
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
        /// How the icon is scaled.
        /// </summary>
        public ImageScaling IconScaling { get; set; }

        /// <summary>
        /// The form's element: its title bar.
        /// </summary>
        public RadFormElement FormElement { get; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// The caption's close command raises the title bar close button's Click; when that has handlers they decide whether to close.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND && (m.WParam.ToInt32() & 0xFFF0) == SC_CLOSE && this.FormElement.TitleBar.CloseButton.PerformClick())
            {
                return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Shows the title bar's minimize and maximize buttons as their elements say.
        /// </summary>
        internal void UpdateTitleBar()
        {
            RadFormTitleBarElement titleBar = this.FormElement.TitleBar;
            this.MinimizeBox = titleBar.MinimizeButton.Visibility == ElementVisibility.Visible && titleBar.MinimizeButton.Enabled;
            this.MaximizeBox = titleBar.MaximizeButton.Visibility == ElementVisibility.Visible && titleBar.MaximizeButton.Enabled;
        }
    }

    /// <summary>
    /// The element of a form.
    /// </summary>
    public class RadFormElement : RadElement
    {
        /// <summary>
        /// Creates the element of a form.
        /// </summary>
        internal RadFormElement(RadForm form)
        {
            this.TitleBar = new RadFormTitleBarElement(form);
        }

        /// <summary>
        /// The title bar.
        /// </summary>
        public RadFormTitleBarElement TitleBar { get; }
    }

    /// <summary>
    /// The title bar of a form: its three buttons.
    /// </summary>
    public class RadFormTitleBarElement : RadElement
    {
        /// <summary>
        /// Creates the title bar of a form.
        /// </summary>
        internal RadFormTitleBarElement(RadForm form)
        {
            this.MinimizeButton = new RadButtonElement(form.UpdateTitleBar);
            this.MaximizeButton = new RadButtonElement(form.UpdateTitleBar);
            this.CloseButton = new RadButtonElement(null);
        }

        public RadButtonElement MinimizeButton { get; }

        public RadButtonElement MaximizeButton { get; }

        public RadButtonElement CloseButton { get; }
    }

    /// <summary>
    /// A button element of a title bar.
    /// </summary>
    public class RadButtonElement : RadItem
    {
        private readonly Action changed;

        /// <summary>
        /// Creates a button that reports its changes.
        /// </summary>
        internal RadButtonElement(Action changed)
            : base(null)
        {
            this.changed = changed;
        }

        /// <summary>
        /// Raised when the button is clicked.
        /// </summary>
        public event EventHandler Click;

        /// <inheritdoc/>
        public override bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; this.changed?.Invoke(); }
        }

        /// <summary>
        /// Raises Click; false when nothing handles it.
        /// </summary>
        internal bool PerformClick()
        {
            EventHandler handler = this.Click;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null;
        }

        /// <inheritdoc/>
        protected override void OnPropertyChanged(RadProperty property)
        {
            this.changed?.Invoke();
        }
    }

    /// <summary>
    /// The form of the shared message box: an icon, a text and its buttons.
    /// </summary>
    public class RadMessageBoxForm : RadForm
    {
        private readonly PictureBox picture = new PictureBox();
        private readonly Label label = new Label();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        /// <summary>
        /// Creates the empty box.
        /// </summary>
        public RadMessageBoxForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.picture.SetBounds(12, 12, 32, 32);
            this.picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.label.Location = new Point(56, 12);
            this.label.AutoSize = true;
            this.label.MaximumSize = new Size(400, 0);
            this.buttons.Dock = DockStyle.Bottom;
            this.buttons.Height = 40;
            this.buttons.FlowDirection = FlowDirection.RightToLeft;
            this.Controls.AddRange(new Control[] { this.picture, this.label, this.buttons });
        }

        /// <summary>
        /// Shows the box modally, then disposes it; returns the button clicked.
        /// </summary>
        internal DialogResult ShowMessage(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, Image icon)
        {
            this.Text = caption;
            this.label.Text = text;
            this.picture.Image = icon;
            DialogResult[] results = buttons switch
            {
                MessageBoxButtons.OKCancel => new[] { DialogResult.OK, DialogResult.Cancel },
                MessageBoxButtons.AbortRetryIgnore => new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore },
                MessageBoxButtons.YesNoCancel => new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
                MessageBoxButtons.YesNo => new[] { DialogResult.Yes, DialogResult.No },
                MessageBoxButtons.RetryCancel => new[] { DialogResult.Retry, DialogResult.Cancel },
                _ => new[] { DialogResult.OK },
            };
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button button = new Button { Text = results[i].ToString(), DialogResult = results[i] };
                this.buttons.Controls.Add(button);
                if (i == 0)
                {
                    this.AcceptButton = button;
                }
            }

            Size textSize = this.label.GetPreferredSize(new Size(400, 0));
            this.ClientSize = new Size(Math.Max(textSize.Width + 70, 120 + (85 * results.Length)), Math.Max(textSize.Height, 32) + 64);
            try
            {
                return parent != null ? this.ShowDialog(parent) : this.ShowDialog();
            }
            finally
            {
                this.Dispose();
            }
        }
    }
}
