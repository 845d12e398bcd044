namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
    partial class CtrAgentSession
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrAgentSession));
            this.dock = new Telerik.WinControls.UI.Docking.RadDock();
            this.documentWindow1 = new Telerik.WinControls.UI.Docking.DocumentWindow();
            this.pageMgrService = new Telerik.WinControls.UI.RadPageView();
            this.pageInventory = new Telerik.WinControls.UI.RadPageViewPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.plOptions = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pbRemote = new System.Windows.Forms.PictureBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.btnRemoteControl = new Telerik.WinControls.UI.RadButton();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lbtra = new System.Windows.Forms.Label();
            this.pbTransfer = new System.Windows.Forms.PictureBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.btnFileTransfer = new Telerik.WinControls.UI.RadButton();
            this.crtInventory1 = new CrtInventory();
            this.documentContainer1 = new Telerik.WinControls.UI.Docking.DocumentContainer();
            this.documentTabStrip1 = new Telerik.WinControls.UI.Docking.DocumentTabStrip();
            this.toolTabStrip1 = new Telerik.WinControls.UI.Docking.ToolTabStrip();
            this.toolChat = new Telerik.WinControls.UI.Docking.ToolWindow();
            this.ctrChat1 = new CtrChat();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sessionTheme = new Renlaza.DRAMEVAN.Console.UI.Themes.SessionTheme();
            this.defaultTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme();
            ((System.ComponentModel.ISupportInitialize)(this.dock)).BeginInit();
            this.dock.SuspendLayout();
            this.documentWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageMgrService)).BeginInit();
            this.pageMgrService.SuspendLayout();
            this.pageInventory.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.plOptions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoteControl)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFileTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentContainer1)).BeginInit();
            this.documentContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentTabStrip1)).BeginInit();
            this.documentTabStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip1)).BeginInit();
            this.toolTabStrip1.SuspendLayout();
            this.toolChat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dock
            // 
            resources.ApplyResources(this.dock, "dock");
            this.dock.ActiveWindow = this.documentWindow1;
            this.dock.BackColor = System.Drawing.Color.White;
            this.dock.Controls.Add(this.documentContainer1);
            this.dock.Controls.Add(this.toolTabStrip1);
            this.dock.IsCleanUpTarget = true;
            this.dock.MainDocumentContainer = this.documentContainer1;
            this.dock.Name = "dock";
            this.dock.RootElement.AccessibleDescription = resources.GetString("dock.RootElement.AccessibleDescription");
            this.dock.RootElement.AccessibleName = resources.GetString("dock.RootElement.AccessibleName");
            this.dock.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("dock.RootElement.Alignment")));
            this.dock.RootElement.AngleTransform = ((float)(resources.GetObject("dock.RootElement.AngleTransform")));
            this.dock.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 800, 600);
            this.dock.RootElement.FlipText = ((bool)(resources.GetObject("dock.RootElement.FlipText")));
            this.dock.RootElement.KeyTip = resources.GetString("dock.RootElement.KeyTip");
            this.dock.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("dock.RootElement.Margin")));
            this.dock.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.dock.RootElement.Text = resources.GetString("dock.RootElement.Text");
            this.dock.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("dock.RootElement.TextOrientation")));
            this.dock.RootElement.ToolTipText = resources.GetString("dock.RootElement.ToolTipText");
            this.dock.SplitterWidth = 3;
            this.dock.TabStop = false;
            this.dock.ThemeName = "DefaultTheme";
            this.dock.AutoHideWindowDisplaying += new Telerik.WinControls.UI.Docking.AutoHideWindowDisplayingEventHandler(this.dock_AutoHideWindowDisplaying);
            // 
            // documentWindow1
            // 
            resources.ApplyResources(this.documentWindow1, "documentWindow1");
            this.documentWindow1.Controls.Add(this.pageMgrService);
            this.documentWindow1.Name = "documentWindow1";
            this.documentWindow1.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            // 
            // pageMgrService
            // 
            resources.ApplyResources(this.pageMgrService, "pageMgrService");
            this.pageMgrService.BackColor = System.Drawing.Color.White;
            this.pageMgrService.Controls.Add(this.pageInventory);
            this.pageMgrService.Name = "pageMgrService";
            this.pageMgrService.RootElement.AccessibleDescription = resources.GetString("pageMgrService.RootElement.AccessibleDescription");
            this.pageMgrService.RootElement.AccessibleName = resources.GetString("pageMgrService.RootElement.AccessibleName");
            this.pageMgrService.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("pageMgrService.RootElement.Alignment")));
            this.pageMgrService.RootElement.AngleTransform = ((float)(resources.GetObject("pageMgrService.RootElement.AngleTransform")));
            this.pageMgrService.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 528, 600);
            this.pageMgrService.RootElement.FlipText = ((bool)(resources.GetObject("pageMgrService.RootElement.FlipText")));
            this.pageMgrService.RootElement.KeyTip = resources.GetString("pageMgrService.RootElement.KeyTip");
            this.pageMgrService.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("pageMgrService.RootElement.Margin")));
            this.pageMgrService.RootElement.MinSize = new System.Drawing.Size(400, 490);
            this.pageMgrService.RootElement.Text = resources.GetString("pageMgrService.RootElement.Text");
            this.pageMgrService.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("pageMgrService.RootElement.TextOrientation")));
            this.pageMgrService.RootElement.ToolTipText = resources.GetString("pageMgrService.RootElement.ToolTipText");
            this.pageMgrService.SelectedPage = this.pageInventory;
            this.pageMgrService.ThemeName = "SessionTheme";
            this.pageMgrService.PageRemoved += new System.EventHandler<Telerik.WinControls.UI.RadPageViewEventArgs>(this.pageMgrService_PageRemoved);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageMgrService.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageMgrService.GetChildAt(0))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding")));
            // 
            // pageInventory
            // 
            resources.ApplyResources(this.pageInventory, "pageInventory");
            this.pageInventory.BackColor = System.Drawing.Color.White;
            this.pageInventory.Controls.Add(this.tableLayoutPanel3);
            this.pageInventory.Name = "pageInventory";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.Controls.Add(this.plOptions, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.crtInventory1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // plOptions
            // 
            resources.ApplyResources(this.plOptions, "plOptions");
            this.plOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.plOptions.Controls.Add(this.tableLayoutPanel1);
            this.plOptions.Name = "plOptions";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.pbRemote, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.radLabel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnRemoteControl, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblDesc, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // pbRemote
            // 
            resources.ApplyResources(this.pbRemote, "pbRemote");
            this.pbRemote.Name = "pbRemote";
            this.tableLayoutPanel2.SetRowSpan(this.pbRemote, 3);
            this.pbRemote.TabStop = false;
            // 
            // radLabel1
            // 
            resources.ApplyResources(this.radLabel1, "radLabel1");
            this.radLabel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.SetColumnSpan(this.radLabel1, 2);
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
            this.radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
            this.radLabel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel1.RootElement.Alignment")));
            this.radLabel1.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel1.RootElement.AngleTransform")));
            this.radLabel1.RootElement.ControlBounds = new System.Drawing.Rectangle(118, 18, 65, 22);
            this.radLabel1.RootElement.FlipText = ((bool)(resources.GetObject("radLabel1.RootElement.FlipText")));
            this.radLabel1.RootElement.KeyTip = resources.GetString("radLabel1.RootElement.KeyTip");
            this.radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
            this.radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
            this.radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
            this.radLabel1.RootElement.ToolTipText = resources.GetString("radLabel1.RootElement.ToolTipText");
            // 
            // btnRemoteControl
            // 
            resources.ApplyResources(this.btnRemoteControl, "btnRemoteControl");
            this.btnRemoteControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRemoteControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoteControl.Name = "btnRemoteControl";
            this.btnRemoteControl.RootElement.AccessibleDescription = resources.GetString("btnRemoteControl.RootElement.AccessibleDescription");
            this.btnRemoteControl.RootElement.AccessibleName = resources.GetString("btnRemoteControl.RootElement.AccessibleName");
            this.btnRemoteControl.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRemoteControl.RootElement.Alignment")));
            this.btnRemoteControl.RootElement.AngleTransform = ((float)(resources.GetObject("btnRemoteControl.RootElement.AngleTransform")));
            this.btnRemoteControl.RootElement.ControlBounds = new System.Drawing.Rectangle(115, 104, 60, 30);
            this.btnRemoteControl.RootElement.FlipText = ((bool)(resources.GetObject("btnRemoteControl.RootElement.FlipText")));
            this.btnRemoteControl.RootElement.KeyTip = resources.GetString("btnRemoteControl.RootElement.KeyTip");
            this.btnRemoteControl.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnRemoteControl.RootElement.Margin")));
            this.btnRemoteControl.RootElement.Text = resources.GetString("btnRemoteControl.RootElement.Text");
            this.btnRemoteControl.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnRemoteControl.RootElement.TextOrientation")));
            this.btnRemoteControl.RootElement.ToolTipText = resources.GetString("btnRemoteControl.RootElement.ToolTipText");
            this.btnRemoteControl.ThemeName = "DefaultTheme";
            this.btnRemoteControl.Click += new System.EventHandler(this.btnRemoteControl_Click);
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.AutoEllipsis = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lblDesc, 2);
            this.lblDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblDesc.Name = "lblDesc";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.lbtra, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.pbTransfer, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.radLabel2, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnFileTransfer, 1, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lbtra
            // 
            resources.ApplyResources(this.lbtra, "lbtra");
            this.lbtra.AutoEllipsis = true;
            this.tableLayoutPanel4.SetColumnSpan(this.lbtra, 2);
            this.lbtra.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbtra.Name = "lbtra";
            // 
            // pbTransfer
            // 
            resources.ApplyResources(this.pbTransfer, "pbTransfer");
            this.pbTransfer.Name = "pbTransfer";
            this.tableLayoutPanel4.SetRowSpan(this.pbTransfer, 3);
            this.pbTransfer.TabStop = false;
            // 
            // radLabel2
            // 
            resources.ApplyResources(this.radLabel2, "radLabel2");
            this.radLabel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.SetColumnSpan(this.radLabel2, 2);
            this.radLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.RootElement.AccessibleDescription = resources.GetString("radLabel2.RootElement.AccessibleDescription");
            this.radLabel2.RootElement.AccessibleName = resources.GetString("radLabel2.RootElement.AccessibleName");
            this.radLabel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel2.RootElement.Alignment")));
            this.radLabel2.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel2.RootElement.AngleTransform")));
            this.radLabel2.RootElement.ControlBounds = new System.Drawing.Rectangle(118, 18, 65, 22);
            this.radLabel2.RootElement.FlipText = ((bool)(resources.GetObject("radLabel2.RootElement.FlipText")));
            this.radLabel2.RootElement.KeyTip = resources.GetString("radLabel2.RootElement.KeyTip");
            this.radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
            this.radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
            this.radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
            this.radLabel2.RootElement.ToolTipText = resources.GetString("radLabel2.RootElement.ToolTipText");
            // 
            // btnFileTransfer
            // 
            resources.ApplyResources(this.btnFileTransfer, "btnFileTransfer");
            this.btnFileTransfer.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnFileTransfer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileTransfer.Name = "btnFileTransfer";
            this.btnFileTransfer.RootElement.AccessibleDescription = resources.GetString("btnFileTransfer.RootElement.AccessibleDescription");
            this.btnFileTransfer.RootElement.AccessibleName = resources.GetString("btnFileTransfer.RootElement.AccessibleName");
            this.btnFileTransfer.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFileTransfer.RootElement.Alignment")));
            this.btnFileTransfer.RootElement.AngleTransform = ((float)(resources.GetObject("btnFileTransfer.RootElement.AngleTransform")));
            this.btnFileTransfer.RootElement.ControlBounds = new System.Drawing.Rectangle(115, 104, 60, 30);
            this.btnFileTransfer.RootElement.FlipText = ((bool)(resources.GetObject("btnFileTransfer.RootElement.FlipText")));
            this.btnFileTransfer.RootElement.KeyTip = resources.GetString("btnFileTransfer.RootElement.KeyTip");
            this.btnFileTransfer.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnFileTransfer.RootElement.Margin")));
            this.btnFileTransfer.RootElement.Text = resources.GetString("btnFileTransfer.RootElement.Text");
            this.btnFileTransfer.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnFileTransfer.RootElement.TextOrientation")));
            this.btnFileTransfer.RootElement.ToolTipText = resources.GetString("btnFileTransfer.RootElement.ToolTipText");
            this.btnFileTransfer.ThemeName = "DefaultTheme";
            this.btnFileTransfer.Click += new System.EventHandler(this.btnFileTransfer_Click);
            // 
            // crtInventory1
            // 
            resources.ApplyResources(this.crtInventory1, "crtInventory1");
            this.crtInventory1.Name = "crtInventory1";
            // 
            // documentContainer1
            // 
            resources.ApplyResources(this.documentContainer1, "documentContainer1");
            this.documentContainer1.BackColor = System.Drawing.Color.White;
            this.documentContainer1.Controls.Add(this.documentTabStrip1);
            this.documentContainer1.Name = "documentContainer1";
            this.documentContainer1.RootElement.AccessibleDescription = resources.GetString("documentContainer1.RootElement.AccessibleDescription");
            this.documentContainer1.RootElement.AccessibleName = resources.GetString("documentContainer1.RootElement.AccessibleName");
            this.documentContainer1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("documentContainer1.RootElement.Alignment")));
            this.documentContainer1.RootElement.AngleTransform = ((float)(resources.GetObject("documentContainer1.RootElement.AngleTransform")));
            this.documentContainer1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 200, 200);
            this.documentContainer1.RootElement.FlipText = ((bool)(resources.GetObject("documentContainer1.RootElement.FlipText")));
            this.documentContainer1.RootElement.KeyTip = resources.GetString("documentContainer1.RootElement.KeyTip");
            this.documentContainer1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("documentContainer1.RootElement.Margin")));
            this.documentContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentContainer1.RootElement.Text = resources.GetString("documentContainer1.RootElement.Text");
            this.documentContainer1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("documentContainer1.RootElement.TextOrientation")));
            this.documentContainer1.RootElement.ToolTipText = resources.GetString("documentContainer1.RootElement.ToolTipText");
            this.documentContainer1.SizeInfo.AbsoluteSize = new System.Drawing.Size(518, 200);
            this.documentContainer1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.documentContainer1.SizeInfo.SplitterCorrection = new System.Drawing.Size(-69, 0);
            this.documentContainer1.SplitterWidth = 3;
            this.documentContainer1.ThemeName = "DefaultTheme";
            // 
            // documentTabStrip1
            // 
            resources.ApplyResources(this.documentTabStrip1, "documentTabStrip1");
            this.documentTabStrip1.BackColor = System.Drawing.Color.White;
            this.documentTabStrip1.CanUpdateChildIndex = true;
            this.documentTabStrip1.Controls.Add(this.documentWindow1);
            this.documentTabStrip1.Name = "documentTabStrip1";
            this.documentTabStrip1.RootElement.AccessibleDescription = resources.GetString("documentTabStrip1.RootElement.AccessibleDescription");
            this.documentTabStrip1.RootElement.AccessibleName = resources.GetString("documentTabStrip1.RootElement.AccessibleName");
            this.documentTabStrip1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("documentTabStrip1.RootElement.Alignment")));
            this.documentTabStrip1.RootElement.AngleTransform = ((float)(resources.GetObject("documentTabStrip1.RootElement.AngleTransform")));
            this.documentTabStrip1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 528, 600);
            this.documentTabStrip1.RootElement.FlipText = ((bool)(resources.GetObject("documentTabStrip1.RootElement.FlipText")));
            this.documentTabStrip1.RootElement.KeyTip = resources.GetString("documentTabStrip1.RootElement.KeyTip");
            this.documentTabStrip1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("documentTabStrip1.RootElement.Margin")));
            this.documentTabStrip1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentTabStrip1.RootElement.Text = resources.GetString("documentTabStrip1.RootElement.Text");
            this.documentTabStrip1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("documentTabStrip1.RootElement.TextOrientation")));
            this.documentTabStrip1.RootElement.ToolTipText = resources.GetString("documentTabStrip1.RootElement.ToolTipText");
            this.documentTabStrip1.SelectedIndex = 0;
            this.documentTabStrip1.TabStop = false;
            this.documentTabStrip1.TabStripVisible = false;
            this.documentTabStrip1.ThemeName = "DefaultTheme";
            // 
            // toolTabStrip1
            // 
            resources.ApplyResources(this.toolTabStrip1, "toolTabStrip1");
            this.toolTabStrip1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolTabStrip1.CanUpdateChildIndex = true;
            this.toolTabStrip1.Controls.Add(this.toolChat);
            this.toolTabStrip1.Name = "toolTabStrip1";
            this.toolTabStrip1.RootElement.AccessibleDescription = resources.GetString("toolTabStrip1.RootElement.AccessibleDescription");
            this.toolTabStrip1.RootElement.AccessibleName = resources.GetString("toolTabStrip1.RootElement.AccessibleName");
            this.toolTabStrip1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("toolTabStrip1.RootElement.Alignment")));
            this.toolTabStrip1.RootElement.AngleTransform = ((float)(resources.GetObject("toolTabStrip1.RootElement.AngleTransform")));
            this.toolTabStrip1.RootElement.ControlBounds = new System.Drawing.Rectangle(531, 0, 269, 600);
            this.toolTabStrip1.RootElement.FlipText = ((bool)(resources.GetObject("toolTabStrip1.RootElement.FlipText")));
            this.toolTabStrip1.RootElement.KeyTip = resources.GetString("toolTabStrip1.RootElement.KeyTip");
            this.toolTabStrip1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("toolTabStrip1.RootElement.Margin")));
            this.toolTabStrip1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.toolTabStrip1.RootElement.Text = resources.GetString("toolTabStrip1.RootElement.Text");
            this.toolTabStrip1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("toolTabStrip1.RootElement.TextOrientation")));
            this.toolTabStrip1.RootElement.ToolTipText = resources.GetString("toolTabStrip1.RootElement.ToolTipText");
            this.toolTabStrip1.SelectedIndex = 0;
            this.toolTabStrip1.SizeInfo.AbsoluteSize = new System.Drawing.Size(269, 200);
            this.toolTabStrip1.SizeInfo.SplitterCorrection = new System.Drawing.Size(69, 0);
            this.toolTabStrip1.TabStop = false;
            this.toolTabStrip1.ThemeName = "DefaultTheme";
            // 
            // toolChat
            // 
            resources.ApplyResources(this.toolChat, "toolChat");
            this.toolChat.Caption = null;
            this.toolChat.CloseAction = Telerik.WinControls.UI.Docking.DockWindowCloseAction.Hide;
            this.toolChat.Controls.Add(this.ctrChat1);
            this.toolChat.Controls.Add(this.radPanel2);
            this.toolChat.Name = "toolChat";
            this.toolChat.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.Docked;
            this.toolChat.ToolCaptionButtons = Telerik.WinControls.UI.Docking.ToolStripCaptionButtons.AutoHide;
            // 
            // ctrChat1
            // 
            resources.ApplyResources(this.ctrChat1, "ctrChat1");
            this.ctrChat1.BackColor = System.Drawing.Color.White;
            this.ctrChat1.Name = "ctrChat1";
            // 
            // radPanel2
            // 
            resources.ApplyResources(this.radPanel2, "radPanel2");
            this.radPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
            this.radPanel2.Controls.Add(this.radLabel3);
            this.radPanel2.Controls.Add(this.pictureBox1);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.RootElement.AccessibleDescription = resources.GetString("radPanel2.RootElement.AccessibleDescription");
            this.radPanel2.RootElement.AccessibleName = resources.GetString("radPanel2.RootElement.AccessibleName");
            this.radPanel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel2.RootElement.Alignment")));
            this.radPanel2.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel2.RootElement.AngleTransform")));
            this.radPanel2.RootElement.FlipText = ((bool)(resources.GetObject("radPanel2.RootElement.FlipText")));
            this.radPanel2.RootElement.KeyTip = resources.GetString("radPanel2.RootElement.KeyTip");
            this.radPanel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel2.RootElement.Margin")));
            this.radPanel2.RootElement.Text = resources.GetString("radPanel2.RootElement.Text");
            this.radPanel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel2.RootElement.TextOrientation")));
            this.radPanel2.RootElement.ToolTipText = resources.GetString("radPanel2.RootElement.ToolTipText");
            this.radPanel2.ThemeName = "DefaultTheme";
            // 
            // radLabel3
            // 
            resources.ApplyResources(this.radLabel3, "radLabel3");
            this.radLabel3.ForeColor = System.Drawing.Color.White;
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.RootElement.AccessibleDescription = resources.GetString("radLabel3.RootElement.AccessibleDescription");
            this.radLabel3.RootElement.AccessibleName = resources.GetString("radLabel3.RootElement.AccessibleName");
            this.radLabel3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel3.RootElement.Alignment")));
            this.radLabel3.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel3.RootElement.AngleTransform")));
            this.radLabel3.RootElement.FlipText = ((bool)(resources.GetObject("radLabel3.RootElement.FlipText")));
            this.radLabel3.RootElement.KeyTip = resources.GetString("radLabel3.RootElement.KeyTip");
            this.radLabel3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel3.RootElement.Margin")));
            this.radLabel3.RootElement.Text = resources.GetString("radLabel3.RootElement.Text");
            this.radLabel3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel3.RootElement.TextOrientation")));
            this.radLabel3.RootElement.ToolTipText = resources.GetString("radLabel3.RootElement.ToolTipText");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.chat;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // CtrAgentSession
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dock);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "CtrAgentSession";
            this.Load += new System.EventHandler(this.CtrAgentSession_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dock)).EndInit();
            this.dock.ResumeLayout(false);
            this.documentWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageMgrService)).EndInit();
            this.pageMgrService.ResumeLayout(false);
            this.pageInventory.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.plOptions.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoteControl)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFileTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentContainer1)).EndInit();
            this.documentContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentTabStrip1)).EndInit();
            this.documentTabStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip1)).EndInit();
            this.toolTabStrip1.ResumeLayout(false);
            this.toolChat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.Docking.RadDock dock;
        private Telerik.WinControls.UI.Docking.DocumentContainer documentContainer1;
        private Telerik.WinControls.UI.Docking.DocumentWindow documentWindow1;
        private Telerik.WinControls.UI.RadPageView pageMgrService;
        private Telerik.WinControls.UI.RadPageViewPage pageInventory;
        private Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip1;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip1;
        private Telerik.WinControls.UI.Docking.ToolWindow toolChat;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Renlaza.DRAMEVAN.Console.UI.Themes.SessionTheme sessionTheme;
        private System.Windows.Forms.Panel plOptions;
        private CtrChat ctrChat1;
        private Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme defaultTheme1;
        private CrtInventory crtInventory1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox pbRemote;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnRemoteControl;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lbtra;
        private System.Windows.Forms.PictureBox pbTransfer;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadButton btnFileTransfer;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
