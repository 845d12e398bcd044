// Stand-in for Telerik UI for WinForms: the docking family (RadDock, its containers, strips and windows) the console uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    /// <summary>
    /// Where a dock window is.
    /// </summary>
    public enum DockState
    {
        Docked,
        TabbedDocument,
        Hidden,
        AutoHide,
        Floating
    }

    /// <summary>
    /// The states a dock window may take.
    /// </summary>
    [Flags]
    public enum AllowedDockState
    {
        Docked = 1,
        AutoHide = 4,
        Floating = 8
    }

    /// <summary>
    /// What closing a dock window does.
    /// </summary>
    public enum DockWindowCloseAction
    {
        Hide
    }

    /// <summary>
    /// The buttons of a tool window's caption.
    /// </summary>
    [Flags]
    public enum ToolStripCaptionButtons
    {
        AutoHide = 2
    }

    /// <summary>
    /// How a split panel is sized.
    /// </summary>
    public enum SplitPanelSizeMode
    {
        Fill
    }

    /// <summary>
    /// The size of a split panel.
    /// </summary>
    public class SplitPanelSizeInfo
    {
        public Size AbsoluteSize { get; set; }

        public SplitPanelSizeMode SizeMode { get; set; }

        public Size SplitterCorrection { get; set; }
    }

    /// <summary>
    /// A window hosted by a dock.
    /// </summary>
    public abstract class DockWindow : TabPanel
    {
        /// <summary>
        /// Where the window is now.
        /// </summary>
        public DockState DockState { get; internal set; }

        public DockState PreviousDockState { get; set; }

        public AllowedDockState AllowedDockState { get; set; } = AllowedDockState.Docked | AllowedDockState.AutoHide | AllowedDockState.Floating;

        public DockWindowCloseAction CloseAction { get; set; }

        public string Caption { get; set; }

        /// <summary>
        /// Moves the window to a state, remembering the one it leaves.
        /// </summary>
        internal void MoveTo(DockState state)
        {
            this.PreviousDockState = this.DockState;
            this.DockState = state;
        }
    }

    /// <summary>
    /// A tool window: it can be docked beside the documents, float or auto-hide.
    /// </summary>
    public class ToolWindow : DockWindow
    {
        /// <summary>
        /// The buttons of the caption.
        /// </summary>
        public ToolStripCaptionButtons ToolCaptionButtons { get; set; }

        /// <inheritdoc/>
        internal override void OnImageChanged()
        {
            (this.Parent as ToolTabStrip)?.ShowCaption();
        }
    }

    /// <summary>
    /// A document window.
    /// </summary>
    public class DocumentWindow : DockWindow
    {
        /// <summary>
        /// Creates a window shown as a document.
        /// </summary>
        public DocumentWindow()
        {
            this.DockState = DockState.TabbedDocument;
        }
    }

    /// <summary>
    /// The data of an auto-hidden window being shown.
    /// </summary>
    public class AutoHideWindowDisplayingEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the data for a window.
        /// </summary>
        internal AutoHideWindowDisplayingEventArgs(DockWindow window)
        {
            this.NewWindow = window;
        }

        /// <summary>
        /// The window shown.
        /// </summary>
        public DockWindow NewWindow { get; }
    }

    /// <summary>
    /// Handles an auto-hidden window being shown.
    /// </summary>
    public delegate void AutoHideWindowDisplayingEventHandler(object sender, AutoHideWindowDisplayingEventArgs e);

    /// <summary>
    /// A service of a dock.
    /// </summary>
    public class RadDockService
    {
    }

    /// <summary>
    /// The context menus of a dock's windows.
    /// </summary>
    public class ContextMenuService : RadDockService
    {
        /// <summary>
        /// Whether tool windows have a context menu (they have none here).
        /// </summary>
        public bool AllowToolContextMenu { get; set; }
    }

    /// <summary>
    /// The container of the documents: it fills the dock.
    /// </summary>
    public class DocumentContainer : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; } = new RootRadElement();

        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();

        public int SplitterWidth { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <inheritdoc/>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// The strip of the document windows; each fills it.
    /// </summary>
    public class DocumentTabStrip : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; } = new RootRadElement();

        public bool CanUpdateChildIndex { get; set; }

        public int SelectedIndex { get; set; }

        /// <summary>
        /// Whether the strip shows tabs (it shows none; its documents fill it).
        /// </summary>
        public bool TabStripVisible { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <inheritdoc/>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// The strip of the tool windows, docked at the dock's right side with a caption; its window can float or auto-hide.
    /// </summary>
    public class ToolTabStrip : Panel, ISupportInitialize
    {
        private readonly ToolStrip caption = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false };
        private readonly ToolStripLabel title = new ToolStripLabel { DoubleClickEnabled = true };
        private readonly ToolStripButton pin = new ToolStripButton { Alignment = ToolStripItemAlignment.Right, Text = "\u2193" };
        private Form floatForm;

        /// <summary>
        /// Creates an empty strip: its caption floats the window on a double click and the pin auto-hides it.
        /// </summary>
        public ToolTabStrip()
        {
            this.caption.Items.Add(this.title);
            this.caption.Items.Add(this.pin);
            this.Controls.Add(this.caption);
            this.title.DoubleClick += (sender, e) => this.Float();
            this.pin.Click += (sender, e) => this.SetAutoHide(this.Window.DockState != DockState.AutoHide);
            this.SideTab.Click += (sender, e) => this.ShowPopup(!this.Visible);
            this.Splitter.Dock = DockStyle.Right;
        }

        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; } = new RootRadElement();

        public bool CanUpdateChildIndex { get; set; }

        public int SelectedIndex { get; set; }

        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();

        /// <summary>
        /// The splitter between the strip and the documents.
        /// </summary>
        internal Splitter Splitter { get; } = new Splitter();

        /// <summary>
        /// The tab at the dock's side that shows the auto-hidden window.
        /// </summary>
        internal Button SideTab { get; } = new Button { Dock = DockStyle.Right, Width = 24, Visible = false };

        /// <summary>
        /// The tool window of the strip.
        /// </summary>
        internal ToolWindow Window
        {
            get { return this.Controls.OfType<ToolWindow>().FirstOrDefault() ?? (ToolWindow)this.floatForm?.Controls[0]; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            if (this.SizeInfo.AbsoluteSize.Width > 0)
            {
                this.Width = this.SizeInfo.AbsoluteSize.Width;
            }
        }

        /// <summary>
        /// Shows the window's caption, image and buttons.
        /// </summary>
        internal void ShowCaption()
        {
            ToolWindow window = this.Window;
            this.title.Text = window?.Caption ?? window?.Text;
            this.title.Image = window?.Image;
            this.SideTab.Text = this.title.Text;
            this.SideTab.Image = window?.Image;
            this.pin.Visible = window != null && (window.ToolCaptionButtons & ToolStripCaptionButtons.AutoHide) != 0 && (window.AllowedDockState & AllowedDockState.AutoHide) != 0;
        }

        /// <summary>
        /// Shows the strip at the dock's right side, its window docked in it.
        /// </summary>
        internal void DockWindow()
        {
            ToolWindow window = this.Window;
            if (window.Parent != this)
            {
                this.Controls.Add(window);
                this.floatForm.FormClosing -= this.FloatFormClosing;
                this.floatForm.Close();
                this.floatForm = null;
            }

            window.MoveTo(DockState.Docked);
            this.SideTab.Visible = false;
            this.Dock = DockStyle.Right;
            (this.Parent as RadDock)?.Arrange();
            this.Visible = true;
            this.Splitter.Visible = true;
            this.ShowCaption();
        }

        /// <summary>
        /// Shows an auto-hidden window over the documents, or hides it again.
        /// </summary>
        internal void ShowPopup(bool show)
        {
            RadDock dock = this.Parent as RadDock;
            if (show && dock != null)
            {
                dock.OnAutoHideWindowDisplaying(new AutoHideWindowDisplayingEventArgs(this.Window));
                this.Dock = DockStyle.None;
                this.SetBounds(dock.ClientSize.Width - this.SideTab.Width - this.Width, 0, this.Width, dock.ClientSize.Height);
                this.BringToFront();
            }

            this.Visible = show;
        }

        /// <inheritdoc/>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ToolWindow window = e.Control as ToolWindow;
            if (window != null)
            {
                window.Dock = DockStyle.Fill;
                window.BringToFront();
                window.MoveTo(DockState.Docked);
                this.ShowCaption();
            }
        }

        /// <inheritdoc/>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (this.Window?.DockState == DockState.AutoHide)
            {
                this.ShowPopup(false);
            }
        }

        /// <summary>
        /// Collapses the strip to a tab at the dock's side, or docks it back.
        /// </summary>
        private void SetAutoHide(bool autoHide)
        {
            if (!autoHide)
            {
                this.DockWindow();
                return;
            }

            this.Window.MoveTo(DockState.AutoHide);
            this.Visible = false;
            this.Splitter.Visible = false;
            this.SideTab.Visible = true;
        }

        /// <summary>
        /// Moves the window into a floating tool form; closing that form docks it back.
        /// </summary>
        private void Float()
        {
            ToolWindow window = this.Window;
            if (window == null || (window.AllowedDockState & AllowedDockState.Floating) == 0 || window.DockState == DockState.Floating)
            {
                return;
            }

            Form owner = this.FindForm();
            this.floatForm = new Form
            {
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                ShowInTaskbar = false,
                Text = this.title.Text,
                ClientSize = window.Size,
                StartPosition = FormStartPosition.Manual,
                Location = this.PointToScreen(Point.Empty),
                Owner = owner,
            };
            this.floatForm.Controls.Add(window);
            this.floatForm.FormClosing += this.FloatFormClosing;
            window.MoveTo(DockState.Floating);
            this.Visible = false;
            this.Splitter.Visible = false;
            this.SideTab.Visible = false;
            this.floatForm.Show(owner);
        }

        private void FloatFormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.DockWindow();
        }
    }

    /// <summary>
    /// A themed dock: the document container fills it and each tool strip sits at its right side behind a splitter.
    /// </summary>
    public class RadDock : Panel, ISupportInitialize
    {
        private readonly ContextMenuService contextMenuService = new ContextMenuService();
        private bool arranging;

        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; } = new RootRadElement();

        public DockWindow ActiveWindow { get; set; }

        public DocumentContainer MainDocumentContainer { get; set; }

        public bool IsCleanUpTarget { get; set; }

        public int SplitterWidth { get; set; }

        /// <summary>
        /// Raised when an auto-hidden window is shown.
        /// </summary>
        public event AutoHideWindowDisplayingEventHandler AutoHideWindowDisplaying;

        /// <summary>
        /// A service of the dock.
        /// </summary>
        public T GetService<T>()
            where T : RadDockService
        {
            return this.contextMenuService as T;
        }

        /// <summary>
        /// Makes a window the active one and shows it.
        /// </summary>
        public void ActivateWindow(DockWindow window)
        {
            this.ActiveWindow = window;
            ToolTabStrip strip = this.Controls.OfType<ToolTabStrip>().FirstOrDefault(s => s.Window == window);
            if (window.DockState == DockState.AutoHide && strip != null)
            {
                strip.ShowPopup(true);
            }
            else if (window.DockState == DockState.Floating)
            {
                window.FindForm()?.Activate();
            }
            else
            {
                window.Select();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Raises AutoHideWindowDisplaying.
        /// </summary>
        internal void OnAutoHideWindowDisplaying(AutoHideWindowDisplayingEventArgs e)
        {
            this.AutoHideWindowDisplaying?.Invoke(this, e);
        }

        /// <summary>
        /// Orders the children for docking, which lays out the last child first: each tool strip's side tab, the strip,
        /// its splitter, then the documents.
        /// </summary>
        internal void Arrange()
        {
            if (this.arranging)
            {
                return;
            }

            this.arranging = true;
            int index = 0;
            foreach (DocumentContainer container in this.Controls.OfType<DocumentContainer>().ToList())
            {
                container.Dock = DockStyle.Fill;
                this.Controls.SetChildIndex(container, index++);
            }

            foreach (ToolTabStrip strip in this.Controls.OfType<ToolTabStrip>().ToList())
            {
                if (strip.Splitter.Parent != this)
                {
                    strip.Dock = DockStyle.Right;
                    strip.Splitter.Width = Math.Max(this.SplitterWidth, 3);
                    this.Controls.Add(strip.Splitter);
                    this.Controls.Add(strip.SideTab);
                }

                this.Controls.SetChildIndex(strip.Splitter, index++);
                this.Controls.SetChildIndex(strip, index++);
                this.Controls.SetChildIndex(strip.SideTab, index++);
            }

            this.arranging = false;
        }

        /// <inheritdoc/>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            this.Arrange();
        }
    }
}
