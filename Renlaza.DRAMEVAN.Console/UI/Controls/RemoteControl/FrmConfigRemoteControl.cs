/*
 * A settings dialog for one remote viewer: the constructor keeps the viewer, builds the controls
 * and copies the viewer's current settings into them. From then on, each checkbox's CheckedChanged
 * handler and each drop-down's SelectedIndexChanged handler writes its new value straight to the
 * matching viewer property. The drop-downs hold no enum values; the item order alone ties each
 * index to a color level or encoding, and that tie is written out twice, once for reading and once
 * for writing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace Renlaza.DRAMEVAN.Console.UI.Controls.RemoteControl
{
    /// <summary>
    /// Settings dialog for one viewer. Each control writes to the viewer as soon as it changes, so
    /// closing has nothing to commit or roll back.
    /// </summary>
    public class FrmConfigRemoteControl : RadForm
    {
        /// <summary>
        /// Must not be null, because the constructor reads every setting from it.
        /// </summary>
        private CtrRemoteControl RemoteControl;
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.GroupBox gbInput;
        private System.Windows.Forms.CheckBox cbEnableVisualControl;
        private System.Windows.Forms.CheckBox cbEnableBeep;
        private System.Windows.Forms.CheckBox cbEmulateButtonsMouse;
        private System.Windows.Forms.CheckBox cbSendClipboardChanges;
        private System.Windows.Forms.GroupBox gbDisplay;
        private System.Windows.Forms.CheckBox cbAllowDesktopResize;
        private System.Windows.Forms.CheckBox cbRenderCursorLocally;
        private Telerik.WinControls.UI.RadLabel lblEncode;
        private Telerik.WinControls.UI.RadLabel lblColorLevel;
        private Telerik.WinControls.UI.RadDropDownList cbxEncode;
        private Telerik.WinControls.UI.RadDropDownList cbxColorLevel;
        private Telerik.WinControls.UI.RadListDataItem cbi8Colors;
        private Telerik.WinControls.UI.RadListDataItem cbi64Colors;
        private Telerik.WinControls.UI.RadListDataItem cbi256Colors;
        private Telerik.WinControls.UI.RadListDataItem cbiFullColor;
        private Telerik.WinControls.UI.RadListDataItem cbiRAW;
        private Telerik.WinControls.UI.RadListDataItem cbiZRLE;
        private Telerik.WinControls.UI.RadListDataItem cbiHexTile;
        private System.Windows.Forms.Panel panelActions;
        private Telerik.WinControls.UI.RadButton btnOk;

        internal FrmConfigRemoteControl(CtrRemoteControl remoteControl)
        {
            // Stored before LoadConfiguration runs, because the handlers that LoadConfiguration
            // triggers write through this field.
            RemoteControl = remoteControl;
            // The controls must exist before LoadConfiguration sets them, so this order is fixed.
            InitializeComponent();
            LoadConfiguration();
        }

        /// <summary>
        /// InitializeComponent has already attached the change handlers. Each assignment here that
        /// alters a control's value runs its handler and writes the same value back to the viewer,
        /// so the viewer's setters must accept an unchanged value.
        /// </summary>
        private void LoadConfiguration()
        {
            // A CheckBox raises CheckedChanged only when the value actually changes, and every box
            // starts unchecked. For example, if EnableBeep is false the box stays unchecked and no
            // handler runs; if it is true, the handler writes true back to the viewer.
            cbAllowDesktopResize.Checked = RemoteControl.AllowDesktopResize;
            cbEmulateButtonsMouse.Checked = RemoteControl.Emulate3ButtonsMouse;
            cbEnableBeep.Checked = RemoteControl.EnableBeep;
            cbRenderCursorLocally.Checked = RemoteControl.RenderCursorLocally;
            cbSendClipboardChanges.Checked = RemoteControl.EnableClipboard;
            cbEnableVisualControl.Checked = RemoteControl.VisualMode;

            // A level not listed below leaves the selection as it was. Each level's index must
            // match cbxColorLevel_SelectedIndexChanged, or reopening the dialog shows a different
            // level from the one applied.
            switch (RemoteControl.ColorLevel)
            {
                case TaldeBex.teColorLevel.teCL_COLOR_8:
                    // For example, teCL_COLOR_64 selects index 1, and the handler maps index 1
                    // back to teCL_COLOR_64, so the round trip leaves the viewer unchanged.
                    cbxColorLevel.SelectedIndex = 0;
                    break;
                case TaldeBex.teColorLevel.teCL_COLOR_64:
                    cbxColorLevel.SelectedIndex = 1;
                    break;
                case TaldeBex.teColorLevel.teCL_COLOR_256:
                    cbxColorLevel.SelectedIndex = 2;
                    break;
                case TaldeBex.teColorLevel.teCL_FULL_COLOR:
                    cbxColorLevel.SelectedIndex = 3;
                    break;
            }

            // Indexes follow the order in which InitializeComponent adds the items: RAW, ZRLE,
            // HexTile. A type not listed leaves the selection as it was.
            switch (RemoteControl.EncodeType)
            {
                case TaldeBex.teEncodeType.teET_RAW_ENCODE:
                    // For example, a viewer set to ZRLE selects the second item, and the handler
                    // then writes ZRLE back to it.
                    cbxEncode.SelectedIndex = 0;
                    break;
                case TaldeBex.teEncodeType.teET_ZRLE_ENCODE:
                    cbxEncode.SelectedIndex = 1;
                    break;
                case TaldeBex.teEncodeType.teET_HEXTILE_ENCODE:
                    cbxEncode.SelectedIndex = 2;
                    break;
            }
        }

        /// <summary>
        /// Settings are already applied, so this only dismisses the dialog. Escape does the same,
        /// since this button is the form's CancelButton.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so a caller using ShowDialog gets Cancel when
            // the button is used, even though every change has already been applied.
            this.Close();
        }

        /// <summary>
        /// Each checkbox handler copies one Checked state to one viewer property. It runs both for
        /// user clicks and for LoadConfiguration's assignments.
        /// </summary>
        private void cbAllowDesktopResize_CheckedChanged(object sender, EventArgs e)
        {
            RemoteControl.AllowDesktopResize = cbAllowDesktopResize.Checked;
        }

        private void cbEmulateButtonsMouse_CheckedChanged(object sender, EventArgs e)
        {
            RemoteControl.Emulate3ButtonsMouse = cbEmulateButtonsMouse.Checked;
        }

        private void cbEnableBeep_CheckedChanged(object sender, EventArgs e)
        {
            RemoteControl.EnableBeep = cbEnableBeep.Checked;
        }

        private void cbEnableVisualControl_CheckedChanged(object sender, EventArgs e)
        {
            RemoteControl.VisualMode = cbEnableVisualControl.Checked;
        }

        private void cbRenderCursorLocally_CheckedChanged(object sender, EventArgs e)
        {
            RemoteControl.RenderCursorLocally = cbRenderCursorLocally.Checked;
        }

        private void cbSendClipboardChanges_CheckedChanged(object sender, EventArgs e)
        {
            RemoteControl.EnableClipboard = cbSendClipboardChanges.Checked;
        }

        /// <summary>
        /// The event arguments are ignored, and the index is read from the control itself. For
        /// example, picking "256 colors" gives index 2, which sets teCL_COLOR_256.
        /// </summary>
        private void cbxColorLevel_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Any index outside 0 to 3, such as -1 when nothing is selected, changes nothing.
            switch (cbxColorLevel.SelectedIndex)
            {
                case 0:
                    RemoteControl.ColorLevel = TaldeBex.teColorLevel.teCL_COLOR_8;
                    break;
                case 1:
                    RemoteControl.ColorLevel = TaldeBex.teColorLevel.teCL_COLOR_64;
                    break;
                case 2:
                    RemoteControl.ColorLevel = TaldeBex.teColorLevel.teCL_COLOR_256;
                    break;
                case 3:
                    RemoteControl.ColorLevel = TaldeBex.teColorLevel.teCL_FULL_COLOR;
                    break;
            }
        }

        private void cbxEncode_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Indexes 0 to 2 follow the item order RAW, ZRLE, HexTile. Any other index changes
            // nothing.
            switch (cbxEncode.SelectedIndex)
            {
                case 0:
                    RemoteControl.EncodeType = TaldeBex.teEncodeType.teET_RAW_ENCODE;
                    break;
                case 1:
                    RemoteControl.EncodeType = TaldeBex.teEncodeType.teET_ZRLE_ENCODE;
                    break;
                case 2:
                    RemoteControl.EncodeType = TaldeBex.teEncodeType.teET_HEXTILE_ENCODE;
                    break;
            }
        }

        /// <summary>
        /// When disposing is true, the container is released first and then the base form disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are batched between BeginInit/SuspendLayout and EndInit/ResumeLayout, so layout
        /// runs once at the end. The change handlers are attached here, which is why
        /// LoadConfiguration's later assignments fire them. The table stacks input settings in row
        /// 0, display settings in row 1 and the button panel in row 2. ControlBox is false, so the
        /// title bar offers no close button, and TopMost keeps the dialog above other windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbEnableBeep = new System.Windows.Forms.CheckBox();
            this.cbEmulateButtonsMouse = new System.Windows.Forms.CheckBox();
            this.cbSendClipboardChanges = new System.Windows.Forms.CheckBox();
            this.cbEnableVisualControl = new System.Windows.Forms.CheckBox();
            this.cbAllowDesktopResize = new System.Windows.Forms.CheckBox();
            this.cbRenderCursorLocally = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gbDisplay = new System.Windows.Forms.GroupBox();
            this.cbxEncode = new Telerik.WinControls.UI.RadDropDownList();
            this.cbxColorLevel = new Telerik.WinControls.UI.RadDropDownList();
            this.lblEncode = new Telerik.WinControls.UI.RadLabel();
            this.lblColorLevel = new Telerik.WinControls.UI.RadLabel();
            this.gbInput = new System.Windows.Forms.GroupBox();
            this.panelActions = new System.Windows.Forms.Panel();
            this.btnOk = new Telerik.WinControls.UI.RadButton();

            ((System.ComponentModel.ISupportInitialize)(this.cbxEncode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxColorLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEncode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblColorLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();

            this.tableLayoutPanel.SuspendLayout();
            this.gbDisplay.SuspendLayout();
            this.gbInput.SuspendLayout();
            this.panelActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            // cbxEncode
            this.cbxEncode.BackColor = Color.Transparent;
            this.cbxEncode.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cbxEncode.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbxEncode.ForeColor = System.Drawing.SystemColors.ControlText;
            var radListDataItem1 = new RadListDataItem();
            var radListDataItem2 = new RadListDataItem();
            var radListDataItem3 = new RadListDataItem();
            radListDataItem1.Text = "RAW";
            radListDataItem2.Text = "ZRLE";
            radListDataItem3.Text = "HexTile";
            this.cbxEncode.Items.Add(radListDataItem1);
            this.cbxEncode.Items.Add(radListDataItem2);
            this.cbxEncode.Items.Add(radListDataItem3);
            this.cbxEncode.Location = new System.Drawing.Point(109, 108);
            this.cbxEncode.Name = "cbxEncode";
            this.cbxEncode.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cbxEncode.RootElement.ControlBounds = new System.Drawing.Rectangle(109, 108, 106, 20);
            this.cbxEncode.RootElement.StretchVertically = true;
            this.cbxEncode.Size = new System.Drawing.Size(96, 20);
            this.cbxEncode.SelectedIndexChanged += cbxEncode_SelectedIndexChanged;
            
            // cbxColorLevel
            this.cbxColorLevel.BackColor = Color.Transparent;
            this.cbxColorLevel.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cbxColorLevel.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbxColorLevel.ForeColor = System.Drawing.SystemColors.ControlText;
            var radListDataItem4 = new RadListDataItem();
            var radListDataItem5 = new RadListDataItem();
            var radListDataItem6 = new RadListDataItem();
            var radListDataItem7 = new RadListDataItem();
            radListDataItem4.Text = "8 colors";
            radListDataItem5.Text = "64 colors";
            radListDataItem6.Text = "256 colors";
            radListDataItem7.Text = "Full color";
            this.cbxColorLevel.Items.Add(radListDataItem4);
            this.cbxColorLevel.Items.Add(radListDataItem5);
            this.cbxColorLevel.Items.Add(radListDataItem6);
            this.cbxColorLevel.Items.Add(radListDataItem7);
            this.cbxColorLevel.Location = new System.Drawing.Point(109, 83);
            this.cbxColorLevel.Name = "cbxColorLevel";
            this.cbxColorLevel.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cbxColorLevel.RootElement.ControlBounds = new System.Drawing.Rectangle(109, 83, 106, 20);
            this.cbxColorLevel.RootElement.StretchVertically = true;
            this.cbxColorLevel.Size = new System.Drawing.Size(96, 20);
            this.cbxColorLevel.SelectedIndexChanged += cbxColorLevel_SelectedIndexChanged;

            // lblEncode
            this.lblEncode.BackColor = Color.Transparent;
            this.lblEncode.Location = new System.Drawing.Point(15, 111);
            this.lblEncode.Name = "lblEncode";
            this.lblEncode.ForeColor = Color.Black;
            this.lblEncode.RootElement.ControlBounds = new System.Drawing.Rectangle(15, 111, 45, 16);
            this.lblEncode.Size = new System.Drawing.Size(45, 16);

            // lblColorLevel
            this.lblColorLevel.BackColor = Color.Transparent;
            this.lblColorLevel.Location = new System.Drawing.Point(15, 83);
            this.lblColorLevel.Name = "lblColorLevel";
            this.lblColorLevel.ForeColor = Color.Black;
            this.lblColorLevel.RootElement.ControlBounds = new System.Drawing.Rectangle(15, 83, 88, 16);
            this.lblColorLevel.Size = new System.Drawing.Size(88, 16);
            
            // gbInput
            this.gbInput.AutoSize = true;
            this.gbInput.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbInput.Controls.Add(this.cbEnableBeep);
            this.gbInput.Controls.Add(this.cbEmulateButtonsMouse);
            this.gbInput.Controls.Add(this.cbSendClipboardChanges);
            this.gbInput.Controls.Add(this.cbEnableVisualControl);
            this.gbInput.Dock = DockStyle.Fill;
            this.gbInput.BackColor = System.Drawing.Color.Transparent;
            this.gbInput.Name = "gbInput";
            this.gbInput.TabStop = false;

            // gbDisplay
            this.gbDisplay.BackColor = Color.Transparent;
            this.gbDisplay.AutoSize = true;
            this.gbDisplay.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbDisplay.Controls.Add(this.cbxEncode);
            this.gbDisplay.Controls.Add(this.cbxColorLevel);
            this.gbDisplay.Controls.Add(this.lblEncode);
            this.gbDisplay.Controls.Add(this.lblColorLevel);
            this.gbDisplay.Controls.Add(this.cbAllowDesktopResize);
            this.gbDisplay.Controls.Add(this.cbRenderCursorLocally);
            this.gbDisplay.Dock = DockStyle.Fill;
            this.gbDisplay.Location = new System.Drawing.Point(3, 82);
            this.gbDisplay.Name = "gbDisplay";
            this.gbDisplay.Size = new System.Drawing.Size(215, 142);
            this.gbDisplay.TabIndex = 3;
            this.gbDisplay.TabStop = false;
            this.gbDisplay.Text = "Display";

            // btnOk
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(140, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.RootElement.ControlBounds = new System.Drawing.Rectangle(140, 6, 75, 23);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.ThemeName = "ListTheme";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

            // cbEnableBeep
            this.cbEnableBeep.BackColor = Color.Transparent;
            this.cbEnableBeep.AutoSize = true;
            this.cbEnableBeep.Location = new System.Drawing.Point(15, 42);
            this.cbEnableBeep.Name = "cbEnableBeep";
            this.cbEnableBeep.Size = new System.Drawing.Size(84, 17);
            this.cbEnableBeep.TabIndex = 3;
            this.cbEnableBeep.Text = "Enable beep";
            this.cbEnableBeep.UseVisualStyleBackColor = false;
            this.cbEnableBeep.CheckedChanged += new System.EventHandler(this.cbEnableBeep_CheckedChanged);

            // cbEmulateButtonsMouse
            this.cbEmulateButtonsMouse.BackColor = Color.Transparent;
            this.cbEmulateButtonsMouse.AutoSize = true;
            this.cbEmulateButtonsMouse.Location = new System.Drawing.Point(15, 65);
            this.cbEmulateButtonsMouse.Name = "cbEmulateButtonsMouse";
            this.cbEmulateButtonsMouse.Size = new System.Drawing.Size(140, 17);
            this.cbEmulateButtonsMouse.TabIndex = 4;
            this.cbEmulateButtonsMouse.Text = "Emulate three buttons";
            this.cbEmulateButtonsMouse.UseVisualStyleBackColor = false;
            this.cbEmulateButtonsMouse.CheckedChanged += new System.EventHandler(this.cbEmulateButtonsMouse_CheckedChanged);
            
            // cbSendClipboardChanges
            this.cbSendClipboardChanges.AutoSize = true;
            this.cbSendClipboardChanges.BackColor = Color.Transparent;
            this.cbSendClipboardChanges.Location = new System.Drawing.Point(15, 89);
            this.cbSendClipboardChanges.Name = "cbSendClipboardChanges";
            this.cbSendClipboardChanges.Size = new System.Drawing.Size(142, 17);
            this.cbSendClipboardChanges.TabIndex = 5;
            this.cbSendClipboardChanges.Text = "Clipboard transmission";
            this.cbSendClipboardChanges.UseVisualStyleBackColor = false;
            this.cbSendClipboardChanges.CheckedChanged += new System.EventHandler(this.cbSendClipboardChanges_CheckedChanged);

            // cbEnableVisualControl
            this.cbEnableVisualControl.BackColor = Color.Transparent;
            this.cbEnableVisualControl.AutoSize = true;
            this.cbEnableVisualControl.Location = new System.Drawing.Point(15, 17);
            this.cbEnableVisualControl.Name = "cbEnableVisualControl";
            this.cbEnableVisualControl.Size = new System.Drawing.Size(119, 17);
            this.cbEnableVisualControl.TabIndex = 2;
            this.cbEnableVisualControl.Text = "Enable visual control";
            this.cbEnableVisualControl.UseVisualStyleBackColor = false;
            this.cbEnableVisualControl.CheckedChanged += new System.EventHandler(this.cbEnableVisualControl_CheckedChanged);
            
            // cbAllowDesktopResize
            this.cbAllowDesktopResize.BackColor = Color.Transparent;
            this.cbAllowDesktopResize.AutoSize = true;
            this.cbAllowDesktopResize.Location = new System.Drawing.Point(15, 37);
            this.cbAllowDesktopResize.Name = "cbAllowDesktopResize";
            this.cbAllowDesktopResize.Size = new System.Drawing.Size(138, 17);
            this.cbAllowDesktopResize.TabIndex = 0;
            this.cbAllowDesktopResize.Text = "Allow desktop resizing";
            this.cbAllowDesktopResize.UseVisualStyleBackColor = false;
            this.cbAllowDesktopResize.CheckedChanged += new System.EventHandler(this.cbAllowDesktopResize_CheckedChanged);

            // cbRenderCursorLocally
            this.cbRenderCursorLocally.BackColor = Color.Transparent;
            this.cbRenderCursorLocally.AutoSize = true;
            this.cbRenderCursorLocally.Location = new System.Drawing.Point(15, 61);
            this.cbRenderCursorLocally.Name = "cbRenderCursorLocally";
            this.cbRenderCursorLocally.Size = new System.Drawing.Size(118, 17);
            this.cbRenderCursorLocally.TabIndex = 1;
            this.cbRenderCursorLocally.Text = "Render cursor locally";
            this.cbRenderCursorLocally.UseVisualStyleBackColor = false;
            this.cbRenderCursorLocally.CheckedChanged += new System.EventHandler(this.cbRenderCursorLocally_CheckedChanged);

            // tableLayoutPanel
            this.tableLayoutPanel.BackColor = Color.Transparent;
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.gbDisplay, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.gbInput, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelActions, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.Size = new System.Drawing.Size(221, 374);
            this.tableLayoutPanel.TabIndex = 10;
            
            // panelActions
            this.panelActions.BackColor = Color.Transparent;
            this.panelActions.AutoSize = true;
            this.panelActions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelActions.Controls.Add(this.btnOk);
            this.panelActions.Dock = DockStyle.Fill;
            this.panelActions.Location = new System.Drawing.Point(3, 230);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(215, 36);
            this.panelActions.TabIndex = 4;

            // FrmConfigRemoteControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(221, 373);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfigRemoteControl";
            this.RootElement.MaxSize = new Size(261, 349);
            this.ShowInTaskbar = false;
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Visor - Configuration";
            this.ThemeName = "DefaultTheme";
            this.TopMost = true;

            ((System.ComponentModel.ISupportInitialize)(this.cbxEncode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxColorLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEncode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblColorLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.gbDisplay.ResumeLayout(false);
            this.gbDisplay.PerformLayout();
            this.gbInput.ResumeLayout(false);
            this.panelActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
