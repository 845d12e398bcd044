namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    internal partial class FrmNotify
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNotify));
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.rcbEnableSound = new Telerik.WinControls.UI.RadCheckBox();
            this.rcbEnableVisual = new Telerik.WinControls.UI.RadCheckBox();
            this.rcbChatSpecialist = new Telerik.WinControls.UI.RadCheckBox();
            this.rcbChatAgent = new Telerik.WinControls.UI.RadCheckBox();
            this.rcbRequestService = new Telerik.WinControls.UI.RadCheckBox();
            this.rcbNewSpecialist = new Telerik.WinControls.UI.RadCheckBox();
            this.rcbNewAgent = new Telerik.WinControls.UI.RadCheckBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelActions = new System.Windows.Forms.Panel();
            this.gbNotificationType = new System.Windows.Forms.GroupBox();
            this.gbActions = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbEnableSound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbEnableVisual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbChatSpecialist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbChatAgent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbRequestService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbNewSpecialist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbNewAgent)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.gbNotificationType.SuspendLayout();
            this.gbActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Name = "btnSave";
            this.btnSave.RootElement.AccessibleDescription = resources.GetString("btnSave.RootElement.AccessibleDescription");
            this.btnSave.RootElement.AccessibleName = resources.GetString("btnSave.RootElement.AccessibleName");
            this.btnSave.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.RootElement.Alignment")));
            this.btnSave.RootElement.AngleTransform = ((float)(resources.GetObject("btnSave.RootElement.AngleTransform")));
            this.btnSave.RootElement.ControlBounds = new System.Drawing.Rectangle(202, 13, 75, 23);
            this.btnSave.RootElement.FlipText = ((bool)(resources.GetObject("btnSave.RootElement.FlipText")));
            this.btnSave.RootElement.KeyTip = resources.GetString("btnSave.RootElement.KeyTip");
            this.btnSave.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnSave.RootElement.Margin")));
            this.btnSave.RootElement.Text = resources.GetString("btnSave.RootElement.Text");
            this.btnSave.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnSave.RootElement.TextOrientation")));
            this.btnSave.RootElement.ToolTipText = resources.GetString("btnSave.RootElement.ToolTipText");
            this.btnSave.ThemeName = "DefaultTheme";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.RootElement.Alignment")));
            this.btnCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCancel.RootElement.AngleTransform")));
            this.btnCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCancel.RootElement.FlipText")));
            this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
            this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
            this.btnCancel.ThemeName = "DefaultTheme";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rcbEnableSound
            // 
            resources.ApplyResources(this.rcbEnableSound, "rcbEnableSound");
            this.rcbEnableSound.BackColor = System.Drawing.Color.Transparent;
            this.rcbEnableSound.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.rcbEnableSound.Name = "rcbEnableSound";
            this.rcbEnableSound.RootElement.AccessibleDescription = resources.GetString("rcbEnableSound.RootElement.AccessibleDescription");
            this.rcbEnableSound.RootElement.AccessibleName = resources.GetString("rcbEnableSound.RootElement.AccessibleName");
            this.rcbEnableSound.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rcbEnableSound.RootElement.Alignment")));
            this.rcbEnableSound.RootElement.AngleTransform = ((float)(resources.GetObject("rcbEnableSound.RootElement.AngleTransform")));
            this.rcbEnableSound.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 28, 287, 23);
            this.rcbEnableSound.RootElement.FlipText = ((bool)(resources.GetObject("rcbEnableSound.RootElement.FlipText")));
            this.rcbEnableSound.RootElement.KeyTip = resources.GetString("rcbEnableSound.RootElement.KeyTip");
            this.rcbEnableSound.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rcbEnableSound.RootElement.Margin")));
            this.rcbEnableSound.RootElement.StretchHorizontally = true;
            this.rcbEnableSound.RootElement.StretchVertically = true;
            this.rcbEnableSound.RootElement.Text = resources.GetString("rcbEnableSound.RootElement.Text");
            this.rcbEnableSound.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rcbEnableSound.RootElement.TextOrientation")));
            this.rcbEnableSound.RootElement.ToolTipText = resources.GetString("rcbEnableSound.RootElement.ToolTipText");
            // 
            // rcbEnableVisual
            // 
            resources.ApplyResources(this.rcbEnableVisual, "rcbEnableVisual");
            this.rcbEnableVisual.BackColor = System.Drawing.Color.Transparent;
            this.rcbEnableVisual.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.rcbEnableVisual.Name = "rcbEnableVisual";
            this.rcbEnableVisual.RootElement.AccessibleDescription = resources.GetString("rcbEnableVisual.RootElement.AccessibleDescription");
            this.rcbEnableVisual.RootElement.AccessibleName = resources.GetString("rcbEnableVisual.RootElement.AccessibleName");
            this.rcbEnableVisual.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rcbEnableVisual.RootElement.Alignment")));
            this.rcbEnableVisual.RootElement.AngleTransform = ((float)(resources.GetObject("rcbEnableVisual.RootElement.AngleTransform")));
            this.rcbEnableVisual.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 27, 287, 23);
            this.rcbEnableVisual.RootElement.FlipText = ((bool)(resources.GetObject("rcbEnableVisual.RootElement.FlipText")));
            this.rcbEnableVisual.RootElement.KeyTip = resources.GetString("rcbEnableVisual.RootElement.KeyTip");
            this.rcbEnableVisual.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rcbEnableVisual.RootElement.Margin")));
            this.rcbEnableVisual.RootElement.StretchHorizontally = true;
            this.rcbEnableVisual.RootElement.StretchVertically = true;
            this.rcbEnableVisual.RootElement.Text = resources.GetString("rcbEnableVisual.RootElement.Text");
            this.rcbEnableVisual.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rcbEnableVisual.RootElement.TextOrientation")));
            this.rcbEnableVisual.RootElement.ToolTipText = resources.GetString("rcbEnableVisual.RootElement.ToolTipText");
            this.rcbEnableVisual.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rcbEnableVisual_ToggleStateChanged);
            // 
            // rcbChatSpecialist
            // 
            resources.ApplyResources(this.rcbChatSpecialist, "rcbChatSpecialist");
            this.rcbChatSpecialist.BackColor = System.Drawing.Color.Transparent;
            this.rcbChatSpecialist.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.rcbChatSpecialist.Name = "rcbChatSpecialist";
            this.rcbChatSpecialist.RootElement.AccessibleDescription = resources.GetString("rcbChatSpecialist.RootElement.AccessibleDescription");
            this.rcbChatSpecialist.RootElement.AccessibleName = resources.GetString("rcbChatSpecialist.RootElement.AccessibleName");
            this.rcbChatSpecialist.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rcbChatSpecialist.RootElement.Alignment")));
            this.rcbChatSpecialist.RootElement.AngleTransform = ((float)(resources.GetObject("rcbChatSpecialist.RootElement.AngleTransform")));
            this.rcbChatSpecialist.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 168, 287, 23);
            this.rcbChatSpecialist.RootElement.FlipText = ((bool)(resources.GetObject("rcbChatSpecialist.RootElement.FlipText")));
            this.rcbChatSpecialist.RootElement.KeyTip = resources.GetString("rcbChatSpecialist.RootElement.KeyTip");
            this.rcbChatSpecialist.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rcbChatSpecialist.RootElement.Margin")));
            this.rcbChatSpecialist.RootElement.StretchHorizontally = true;
            this.rcbChatSpecialist.RootElement.StretchVertically = true;
            this.rcbChatSpecialist.RootElement.Text = resources.GetString("rcbChatSpecialist.RootElement.Text");
            this.rcbChatSpecialist.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rcbChatSpecialist.RootElement.TextOrientation")));
            this.rcbChatSpecialist.RootElement.ToolTipText = resources.GetString("rcbChatSpecialist.RootElement.ToolTipText");
            // 
            // rcbChatAgent
            // 
            resources.ApplyResources(this.rcbChatAgent, "rcbChatAgent");
            this.rcbChatAgent.BackColor = System.Drawing.Color.Transparent;
            this.rcbChatAgent.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.rcbChatAgent.Name = "rcbChatAgent";
            this.rcbChatAgent.RootElement.AccessibleDescription = resources.GetString("rcbChatAgent.RootElement.AccessibleDescription");
            this.rcbChatAgent.RootElement.AccessibleName = resources.GetString("rcbChatAgent.RootElement.AccessibleName");
            this.rcbChatAgent.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rcbChatAgent.RootElement.Alignment")));
            this.rcbChatAgent.RootElement.AngleTransform = ((float)(resources.GetObject("rcbChatAgent.RootElement.AngleTransform")));
            this.rcbChatAgent.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 140, 287, 23);
            this.rcbChatAgent.RootElement.FlipText = ((bool)(resources.GetObject("rcbChatAgent.RootElement.FlipText")));
            this.rcbChatAgent.RootElement.KeyTip = resources.GetString("rcbChatAgent.RootElement.KeyTip");
            this.rcbChatAgent.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rcbChatAgent.RootElement.Margin")));
            this.rcbChatAgent.RootElement.StretchHorizontally = true;
            this.rcbChatAgent.RootElement.StretchVertically = true;
            this.rcbChatAgent.RootElement.Text = resources.GetString("rcbChatAgent.RootElement.Text");
            this.rcbChatAgent.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rcbChatAgent.RootElement.TextOrientation")));
            this.rcbChatAgent.RootElement.ToolTipText = resources.GetString("rcbChatAgent.RootElement.ToolTipText");
            // 
            // rcbRequestService
            // 
            resources.ApplyResources(this.rcbRequestService, "rcbRequestService");
            this.rcbRequestService.BackColor = System.Drawing.Color.Transparent;
            this.rcbRequestService.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.rcbRequestService.Name = "rcbRequestService";
            this.rcbRequestService.RootElement.AccessibleDescription = resources.GetString("rcbRequestService.RootElement.AccessibleDescription");
            this.rcbRequestService.RootElement.AccessibleName = resources.GetString("rcbRequestService.RootElement.AccessibleName");
            this.rcbRequestService.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rcbRequestService.RootElement.Alignment")));
            this.rcbRequestService.RootElement.AngleTransform = ((float)(resources.GetObject("rcbRequestService.RootElement.AngleTransform")));
            this.rcbRequestService.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 112, 287, 23);
            this.rcbRequestService.RootElement.FlipText = ((bool)(resources.GetObject("rcbRequestService.RootElement.FlipText")));
            this.rcbRequestService.RootElement.KeyTip = resources.GetString("rcbRequestService.RootElement.KeyTip");
            this.rcbRequestService.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rcbRequestService.RootElement.Margin")));
            this.rcbRequestService.RootElement.StretchHorizontally = true;
            this.rcbRequestService.RootElement.StretchVertically = true;
            this.rcbRequestService.RootElement.Text = resources.GetString("rcbRequestService.RootElement.Text");
            this.rcbRequestService.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rcbRequestService.RootElement.TextOrientation")));
            this.rcbRequestService.RootElement.ToolTipText = resources.GetString("rcbRequestService.RootElement.ToolTipText");
            // 
            // rcbNewSpecialist
            // 
            resources.ApplyResources(this.rcbNewSpecialist, "rcbNewSpecialist");
            this.rcbNewSpecialist.BackColor = System.Drawing.Color.Transparent;
            this.rcbNewSpecialist.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.rcbNewSpecialist.Name = "rcbNewSpecialist";
            this.rcbNewSpecialist.RootElement.AccessibleDescription = resources.GetString("rcbNewSpecialist.RootElement.AccessibleDescription");
            this.rcbNewSpecialist.RootElement.AccessibleName = resources.GetString("rcbNewSpecialist.RootElement.AccessibleName");
            this.rcbNewSpecialist.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rcbNewSpecialist.RootElement.Alignment")));
            this.rcbNewSpecialist.RootElement.AngleTransform = ((float)(resources.GetObject("rcbNewSpecialist.RootElement.AngleTransform")));
            this.rcbNewSpecialist.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 84, 287, 23);
            this.rcbNewSpecialist.RootElement.FlipText = ((bool)(resources.GetObject("rcbNewSpecialist.RootElement.FlipText")));
            this.rcbNewSpecialist.RootElement.KeyTip = resources.GetString("rcbNewSpecialist.RootElement.KeyTip");
            this.rcbNewSpecialist.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rcbNewSpecialist.RootElement.Margin")));
            this.rcbNewSpecialist.RootElement.StretchHorizontally = true;
            this.rcbNewSpecialist.RootElement.StretchVertically = true;
            this.rcbNewSpecialist.RootElement.Text = resources.GetString("rcbNewSpecialist.RootElement.Text");
            this.rcbNewSpecialist.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rcbNewSpecialist.RootElement.TextOrientation")));
            this.rcbNewSpecialist.RootElement.ToolTipText = resources.GetString("rcbNewSpecialist.RootElement.ToolTipText");
            // 
            // rcbNewAgent
            // 
            resources.ApplyResources(this.rcbNewAgent, "rcbNewAgent");
            this.rcbNewAgent.BackColor = System.Drawing.Color.Transparent;
            this.rcbNewAgent.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.rcbNewAgent.Name = "rcbNewAgent";
            this.rcbNewAgent.RootElement.AccessibleDescription = resources.GetString("rcbNewAgent.RootElement.AccessibleDescription");
            this.rcbNewAgent.RootElement.AccessibleName = resources.GetString("rcbNewAgent.RootElement.AccessibleName");
            this.rcbNewAgent.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rcbNewAgent.RootElement.Alignment")));
            this.rcbNewAgent.RootElement.AngleTransform = ((float)(resources.GetObject("rcbNewAgent.RootElement.AngleTransform")));
            this.rcbNewAgent.RootElement.ControlBounds = new System.Drawing.Rectangle(21, 56, 287, 23);
            this.rcbNewAgent.RootElement.FlipText = ((bool)(resources.GetObject("rcbNewAgent.RootElement.FlipText")));
            this.rcbNewAgent.RootElement.KeyTip = resources.GetString("rcbNewAgent.RootElement.KeyTip");
            this.rcbNewAgent.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rcbNewAgent.RootElement.Margin")));
            this.rcbNewAgent.RootElement.StretchHorizontally = true;
            this.rcbNewAgent.RootElement.StretchVertically = true;
            this.rcbNewAgent.RootElement.Text = resources.GetString("rcbNewAgent.RootElement.Text");
            this.rcbNewAgent.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rcbNewAgent.RootElement.TextOrientation")));
            this.rcbNewAgent.RootElement.ToolTipText = resources.GetString("rcbNewAgent.RootElement.ToolTipText");
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel.Controls.Add(this.panelActions, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.gbNotificationType, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.gbActions, 0, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panelActions
            // 
            resources.ApplyResources(this.panelActions, "panelActions");
            this.panelActions.BackColor = System.Drawing.Color.Transparent;
            this.panelActions.Controls.Add(this.btnSave);
            this.panelActions.Controls.Add(this.btnCancel);
            this.panelActions.Name = "panelActions";
            // 
            // gbNotificationType
            // 
            resources.ApplyResources(this.gbNotificationType, "gbNotificationType");
            this.gbNotificationType.BackColor = System.Drawing.Color.Transparent;
            this.gbNotificationType.Controls.Add(this.rcbEnableVisual);
            this.gbNotificationType.ForeColor = System.Drawing.Color.FromArgb(255, 187, 77);
            this.gbNotificationType.Name = "gbNotificationType";
            this.gbNotificationType.TabStop = false;
            // 
            // gbActions
            // 
            resources.ApplyResources(this.gbActions, "gbActions");
            this.gbActions.BackColor = System.Drawing.Color.Transparent;
            this.gbActions.Controls.Add(this.rcbEnableSound);
            this.gbActions.Controls.Add(this.rcbChatSpecialist);
            this.gbActions.Controls.Add(this.rcbChatAgent);
            this.gbActions.Controls.Add(this.rcbRequestService);
            this.gbActions.Controls.Add(this.rcbNewSpecialist);
            this.gbActions.Controls.Add(this.rcbNewAgent);
            this.gbActions.ForeColor = System.Drawing.Color.FromArgb(255, 187, 77);
            this.gbActions.Name = "gbActions";
            this.gbActions.TabStop = false;
            // 
            // FrmNotify
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNotify";
            this.RootElement.AccessibleDescription = resources.GetString("FrmNotify.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("FrmNotify.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("FrmNotify.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("FrmNotify.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("FrmNotify.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("FrmNotify.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("FrmNotify.RootElement.Margin")));
            this.RootElement.MaxSize = new System.Drawing.Size(328, 360);
            this.RootElement.MinSize = new System.Drawing.Size(328, 360);
            this.RootElement.Text = resources.GetString("FrmNotify.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("FrmNotify.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("FrmNotify.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "DefaultTheme";
            this.Load += new System.EventHandler(this.FrmNotify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbEnableSound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbEnableVisual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbChatSpecialist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbChatAgent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbRequestService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbNewSpecialist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbNewAgent)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelActions.ResumeLayout(false);
            this.gbNotificationType.ResumeLayout(false);
            this.gbNotificationType.PerformLayout();
            this.gbActions.ResumeLayout(false);
            this.gbActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelActions;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private System.Windows.Forms.GroupBox gbNotificationType;
        private System.Windows.Forms.GroupBox gbActions;
        private Telerik.WinControls.UI.RadCheckBox rcbEnableVisual;
        private Telerik.WinControls.UI.RadCheckBox rcbEnableSound;
        private Telerik.WinControls.UI.RadCheckBox rcbNewAgent;
        private Telerik.WinControls.UI.RadCheckBox rcbNewSpecialist;
        private Telerik.WinControls.UI.RadCheckBox rcbRequestService;
        private Telerik.WinControls.UI.RadCheckBox rcbChatSpecialist;
        private Telerik.WinControls.UI.RadCheckBox rcbChatAgent;
    }
}
