namespace Renlaza.DRAMEVAN.Console.UI.Controls.RemoteControl
{
    partial class CtrRemoteControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrRemoteControl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Viewer = new AxTaldeBex.AxIRFBViewer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusConnecting = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.auditTimer = new System.Windows.Forms.Timer(this.components);
            this.reconnectionTimer = new System.Windows.Forms.Timer(this.components);
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.btnOptions = new Telerik.WinControls.UI.CommandBarDropDownButton();
            this.radMenuHeaderItem1 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.tsmiEnableVisualControl = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiSendCtrlAltDel = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiSendCtrlEsc = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiEnableInputOutput = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiConfiguration = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiClose = new Telerik.WinControls.UI.RadMenuItem();
            this.btnView = new Telerik.WinControls.UI.CommandBarDropDownButton();
            this.radMenuHeaderItem2 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.tsmiRefresh = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiFullScreen = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiViewMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiStretchMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiRealSizeMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi50PercentMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi75PercentMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi100PercentMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi125PercentMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi150PercentMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi175PercentMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi200PercentMode = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiColorLevel = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi8Colors = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi64Colors = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmi256Colors = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiFullColor = new Telerik.WinControls.UI.RadMenuItem();
            this.btnRefresh = new Telerik.WinControls.UI.CommandBarButton();
            this.btnExpand = new Telerik.WinControls.UI.CommandBarButton();
            this.btnContrac = new Telerik.WinControls.UI.CommandBarButton();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Viewer)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.Controls.Add(this.Viewer, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.statusStrip1, 0, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // Viewer
            // 
            resources.ApplyResources(this.Viewer, "Viewer");
            this.Viewer.Name = "Viewer";
            this.Viewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("Viewer.OcxState")));
            this.Viewer.OnTerminateSession += new AxTaldeBex._IIRFBViewerEvents_OnTerminateSessionEventHandler(this.viewer_OnTerminateSession);
            this.Viewer.OnStartSession += new System.EventHandler(this.viewer_OnStartSession);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusConnecting,
            this.statusConnected});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // statusConnecting
            // 
            resources.ApplyResources(this.statusConnecting, "statusConnecting");
            this.statusConnecting.Name = "statusConnecting";
            // 
            // statusConnected
            // 
            resources.ApplyResources(this.statusConnected, "statusConnected");
            this.statusConnected.Name = "statusConnected";
            // 
            // auditTimer
            // 
            this.auditTimer.Interval = 1000;
            this.auditTimer.Tick += new System.EventHandler(this.auditTimer_Tick);
            // 
            // reconnectionTimer
            // 
            this.reconnectionTimer.Interval = 5000;
            this.reconnectionTimer.Tick += new System.EventHandler(this.reconnectionTimer_Tick);
            // 
            // radCommandBar1
            // 
            resources.ApplyResources(this.radCommandBar1, "radCommandBar1");
            this.radCommandBar1.Name = "radCommandBar1";
            // 
            // 
            // 
            this.radCommandBar1.RootElement.AccessibleDescription = resources.GetString("radCommandBar1.RootElement.AccessibleDescription");
            this.radCommandBar1.RootElement.AccessibleName = resources.GetString("radCommandBar1.RootElement.AccessibleName");
            this.radCommandBar1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radCommandBar1.RootElement.Alignment")));
            this.radCommandBar1.RootElement.AngleTransform = ((float)(resources.GetObject("radCommandBar1.RootElement.AngleTransform")));
            this.radCommandBar1.RootElement.FlipText = ((bool)(resources.GetObject("radCommandBar1.RootElement.FlipText")));
            this.radCommandBar1.RootElement.KeyTip = resources.GetString("radCommandBar1.RootElement.KeyTip");
            this.radCommandBar1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radCommandBar1.RootElement.Margin")));
            this.radCommandBar1.RootElement.Text = resources.GetString("radCommandBar1.RootElement.Text");
            this.radCommandBar1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radCommandBar1.RootElement.TextOrientation")));
            this.radCommandBar1.RootElement.ToolTipText = resources.GetString("radCommandBar1.RootElement.ToolTipText");
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.ThemeName = "DefaultTheme";
            // 
            // commandBarRowElement1
            // 
            resources.ApplyResources(this.commandBarRowElement1, "commandBarRowElement1");
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            resources.ApplyResources(this.commandBarStripElement1, "commandBarStripElement1");
            // 
            // 
            // 
            this.commandBarStripElement1.Grip.AccessibleDescription = resources.GetString("resource.AccessibleDescription");
            this.commandBarStripElement1.Grip.AccessibleName = resources.GetString("resource.AccessibleName");
            this.commandBarStripElement1.Grip.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment")));
            this.commandBarStripElement1.Grip.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform")));
            this.commandBarStripElement1.Grip.DisplayName = resources.GetString("resource.DisplayName");
            this.commandBarStripElement1.Grip.FlipText = ((bool)(resources.GetObject("resource.FlipText")));
            this.commandBarStripElement1.Grip.KeyTip = resources.GetString("resource.KeyTip");
            this.commandBarStripElement1.Grip.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin")));
            this.commandBarStripElement1.Grip.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding")));
            this.commandBarStripElement1.Grip.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft")));
            this.commandBarStripElement1.Grip.Text = resources.GetString("resource.Text");
            this.commandBarStripElement1.Grip.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation")));
            this.commandBarStripElement1.Grip.TextWrap = ((bool)(resources.GetObject("resource.TextWrap")));
            this.commandBarStripElement1.Grip.ToolTipText = resources.GetString("resource.ToolTipText");
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.btnOptions,
            this.btnView,
            this.btnRefresh,
            this.btnExpand,
            this.btnContrac});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            // 
            // 
            // 
            this.commandBarStripElement1.OverflowButton.AccessibleDescription = resources.GetString("resource.AccessibleDescription1");
            this.commandBarStripElement1.OverflowButton.AccessibleName = resources.GetString("resource.AccessibleName1");
            this.commandBarStripElement1.OverflowButton.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment1")));
            this.commandBarStripElement1.OverflowButton.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform1")));
            this.commandBarStripElement1.OverflowButton.DisplayName = resources.GetString("resource.DisplayName1");
            this.commandBarStripElement1.OverflowButton.FlipText = ((bool)(resources.GetObject("resource.FlipText1")));
            this.commandBarStripElement1.OverflowButton.KeyTip = resources.GetString("resource.KeyTip1");
            this.commandBarStripElement1.OverflowButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin1")));
            this.commandBarStripElement1.OverflowButton.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding1")));
            this.commandBarStripElement1.OverflowButton.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft1")));
            this.commandBarStripElement1.OverflowButton.Text = resources.GetString("resource.Text1");
            this.commandBarStripElement1.OverflowButton.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation1")));
            this.commandBarStripElement1.OverflowButton.TextWrap = ((bool)(resources.GetObject("resource.TextWrap1")));
            this.commandBarStripElement1.OverflowButton.ToolTipText = resources.GetString("resource.ToolTipText1");
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).FlipText = ((bool)(resources.GetObject("resource.FlipText2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Text = resources.GetString("resource.Text2");
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform2")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).FlipText = ((bool)(resources.GetObject("resource.FlipText3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Text = resources.GetString("resource.Text3");
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform3")));
            // 
            // btnOptions
            // 
            resources.ApplyResources(this.btnOptions, "btnOptions");
            this.btnOptions.ClipDrawing = false;
            this.btnOptions.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.ic_opciones;
            this.btnOptions.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuHeaderItem1,
            this.tsmiEnableVisualControl,
            this.tsmiSendCtrlAltDel,
            this.tsmiSendCtrlEsc,
            this.tsmiEnableInputOutput,
            this.tsmiConfiguration,
            this.tsmiClose});
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuHeaderItem1
            // 
            resources.ApplyResources(this.radMenuHeaderItem1, "radMenuHeaderItem1");
            this.radMenuHeaderItem1.Name = "radMenuHeaderItem1";
            this.radMenuHeaderItem1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // tsmiEnableVisualControl
            // 
            resources.ApplyResources(this.tsmiEnableVisualControl, "tsmiEnableVisualControl");
            this.tsmiEnableVisualControl.Name = "tsmiEnableVisualControl";
            this.tsmiEnableVisualControl.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiEnableVisualControl.Click += new System.EventHandler(this.tsmiEnableVisualControl_Click);
            // 
            // tsmiSendCtrlAltDel
            // 
            resources.ApplyResources(this.tsmiSendCtrlAltDel, "tsmiSendCtrlAltDel");
            this.tsmiSendCtrlAltDel.Name = "tsmiSendCtrlAltDel";
            this.tsmiSendCtrlAltDel.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiSendCtrlAltDel.Click += new System.EventHandler(this.tsmiSendCtrlAltDel_Click);
            // 
            // tsmiSendCtrlEsc
            // 
            resources.ApplyResources(this.tsmiSendCtrlEsc, "tsmiSendCtrlEsc");
            this.tsmiSendCtrlEsc.Name = "tsmiSendCtrlEsc";
            this.tsmiSendCtrlEsc.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiSendCtrlEsc.Click += new System.EventHandler(this.tsmiSendCtrlEsc_Click);
            // 
            // tsmiEnableInputOutput
            // 
            resources.ApplyResources(this.tsmiEnableInputOutput, "tsmiEnableInputOutput");
            this.tsmiEnableInputOutput.CheckOnClick = true;
            this.tsmiEnableInputOutput.Name = "tsmiEnableInputOutput";
            this.tsmiEnableInputOutput.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiEnableInputOutput.Click += new System.EventHandler(this.tsmiEnableInputOutput_Click);
            // 
            // tsmiConfiguration
            // 
            resources.ApplyResources(this.tsmiConfiguration, "tsmiConfiguration");
            this.tsmiConfiguration.Name = "tsmiConfiguration";
            this.tsmiConfiguration.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiConfiguration.Click += new System.EventHandler(this.tsmiConfiguration_Click);
            // 
            // tsmiClose
            // 
            resources.ApplyResources(this.tsmiClose, "tsmiClose");
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.ic_view;
            this.btnView.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuHeaderItem2,
            this.tsmiRefresh,
            this.tsmiFullScreen,
            this.tsmiViewMode,
            this.tsmiColorLevel});
            this.btnView.Name = "btnView";
            this.btnView.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuHeaderItem2
            // 
            resources.ApplyResources(this.radMenuHeaderItem2, "radMenuHeaderItem2");
            this.radMenuHeaderItem2.Name = "radMenuHeaderItem2";
            this.radMenuHeaderItem2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // tsmiRefresh
            // 
            resources.ApplyResources(this.tsmiRefresh, "tsmiRefresh");
            this.tsmiRefresh.Name = "tsmiRefresh";
            this.tsmiRefresh.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiRefresh.Click += new System.EventHandler(this.tsmiRefresh_Click);
            // 
            // tsmiFullScreen
            // 
            resources.ApplyResources(this.tsmiFullScreen, "tsmiFullScreen");
            this.tsmiFullScreen.Name = "tsmiFullScreen";
            this.tsmiFullScreen.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiFullScreen.Click += new System.EventHandler(this.tsmiFullScreen_Click);
            // 
            // tsmiViewMode
            // 
            resources.ApplyResources(this.tsmiViewMode, "tsmiViewMode");
            this.tsmiViewMode.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tsmiStretchMode,
            this.tsmiRealSizeMode,
            this.tsmi50PercentMode,
            this.tsmi75PercentMode,
            this.tsmi100PercentMode,
            this.tsmi125PercentMode,
            this.tsmi150PercentMode,
            this.tsmi175PercentMode,
            this.tsmi200PercentMode});
            this.tsmiViewMode.Name = "tsmiViewMode";
            this.tsmiViewMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // tsmiStretchMode
            // 
            resources.ApplyResources(this.tsmiStretchMode, "tsmiStretchMode");
            this.tsmiStretchMode.Name = "tsmiStretchMode";
            this.tsmiStretchMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiStretchMode.Click += new System.EventHandler(this.tsmiViewStretchMode_Click);
            // 
            // tsmiRealSizeMode
            // 
            resources.ApplyResources(this.tsmiRealSizeMode, "tsmiRealSizeMode");
            this.tsmiRealSizeMode.Name = "tsmiRealSizeMode";
            this.tsmiRealSizeMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiRealSizeMode.Click += new System.EventHandler(this.tsmiViewRealSizeMode_Click);
            // 
            // tsmi50PercentMode
            // 
            resources.ApplyResources(this.tsmi50PercentMode, "tsmi50PercentMode");
            this.tsmi50PercentMode.Name = "tsmi50PercentMode";
            this.tsmi50PercentMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi50PercentMode.Click += new System.EventHandler(this.tsmiView50PercentageMode_Click);
            // 
            // tsmi75PercentMode
            // 
            resources.ApplyResources(this.tsmi75PercentMode, "tsmi75PercentMode");
            this.tsmi75PercentMode.Name = "tsmi75PercentMode";
            this.tsmi75PercentMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi75PercentMode.Click += new System.EventHandler(this.tsmiView75PercentageMode_Click);
            // 
            // tsmi100PercentMode
            // 
            resources.ApplyResources(this.tsmi100PercentMode, "tsmi100PercentMode");
            this.tsmi100PercentMode.Name = "tsmi100PercentMode";
            this.tsmi100PercentMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi100PercentMode.Click += new System.EventHandler(this.tsmiView100PercentageMode_Click);
            // 
            // tsmi125PercentMode
            // 
            resources.ApplyResources(this.tsmi125PercentMode, "tsmi125PercentMode");
            this.tsmi125PercentMode.Name = "tsmi125PercentMode";
            this.tsmi125PercentMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi125PercentMode.Click += new System.EventHandler(this.tsmiView125PercentageMode_Click);
            // 
            // tsmi150PercentMode
            // 
            resources.ApplyResources(this.tsmi150PercentMode, "tsmi150PercentMode");
            this.tsmi150PercentMode.Name = "tsmi150PercentMode";
            this.tsmi150PercentMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi150PercentMode.Click += new System.EventHandler(this.tsmiView150PercentageMode_Click);
            // 
            // tsmi175PercentMode
            // 
            resources.ApplyResources(this.tsmi175PercentMode, "tsmi175PercentMode");
            this.tsmi175PercentMode.Name = "tsmi175PercentMode";
            this.tsmi175PercentMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi175PercentMode.Click += new System.EventHandler(this.tsmiView175PercentageMode_Click);
            // 
            // tsmi200PercentMode
            // 
            resources.ApplyResources(this.tsmi200PercentMode, "tsmi200PercentMode");
            this.tsmi200PercentMode.Name = "tsmi200PercentMode";
            this.tsmi200PercentMode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi200PercentMode.Click += new System.EventHandler(this.tsmiView200PercentageMode_Click);
            // 
            // tsmiColorLevel
            // 
            resources.ApplyResources(this.tsmiColorLevel, "tsmiColorLevel");
            this.tsmiColorLevel.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tsmi8Colors,
            this.tsmi64Colors,
            this.tsmi256Colors,
            this.tsmiFullColor});
            this.tsmiColorLevel.Name = "tsmiColorLevel";
            this.tsmiColorLevel.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // tsmi8Colors
            // 
            resources.ApplyResources(this.tsmi8Colors, "tsmi8Colors");
            this.tsmi8Colors.Name = "tsmi8Colors";
            this.tsmi8Colors.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi8Colors.Click += new System.EventHandler(this.tsmi8Colors_Click);
            // 
            // tsmi64Colors
            // 
            resources.ApplyResources(this.tsmi64Colors, "tsmi64Colors");
            this.tsmi64Colors.Name = "tsmi64Colors";
            this.tsmi64Colors.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi64Colors.Click += new System.EventHandler(this.tsmi64Colors_Click);
            // 
            // tsmi256Colors
            // 
            resources.ApplyResources(this.tsmi256Colors, "tsmi256Colors");
            this.tsmi256Colors.Name = "tsmi256Colors";
            this.tsmi256Colors.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmi256Colors.Click += new System.EventHandler(this.tsmi256Colors_Click);
            // 
            // tsmiFullColor
            // 
            resources.ApplyResources(this.tsmiFullColor, "tsmiFullColor");
            this.tsmiFullColor.Name = "tsmiFullColor";
            this.tsmiFullColor.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiFullColor.Click += new System.EventHandler(this.tsmiFullColor_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.ic_actualizar;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnExpand
            // 
            resources.ApplyResources(this.btnExpand, "btnExpand");
            this.btnExpand.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.ic_expandir;
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnContrac
            // 
            resources.ApplyResources(this.btnContrac, "btnContrac");
            this.btnContrac.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.ic_contraer;
            this.btnContrac.Name = "btnContrac";
            this.btnContrac.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.btnContrac.Click += new System.EventHandler(this.btnContrac_Click);
            // 
            // CtrRemoteControl
            // 
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CtrRemoteControl";
            this.Load += new System.EventHandler(this.CtrRemoteControl_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Viewer)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Timer auditTimer;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusConnected;
        private System.Windows.Forms.ToolStripStatusLabel statusConnecting;
        private AxTaldeBex.AxIRFBViewer Viewer;
        private System.Windows.Forms.Timer reconnectionTimer;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarDropDownButton btnOptions;
        private Telerik.WinControls.UI.CommandBarDropDownButton btnView;
        private Telerik.WinControls.UI.CommandBarButton btnRefresh;
        private Telerik.WinControls.UI.CommandBarButton btnExpand;
        private Telerik.WinControls.UI.CommandBarButton btnContrac;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem1;
        private Telerik.WinControls.UI.RadMenuItem tsmiEnableVisualControl;
        private Telerik.WinControls.UI.RadMenuItem tsmiSendCtrlAltDel;
        private Telerik.WinControls.UI.RadMenuItem tsmiSendCtrlEsc;
        private Telerik.WinControls.UI.RadMenuItem tsmiConfiguration;
        private Telerik.WinControls.UI.RadMenuItem tsmiClose;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem2;
        private Telerik.WinControls.UI.RadMenuItem tsmiRefresh;
        private Telerik.WinControls.UI.RadMenuItem tsmiFullScreen;
        private Telerik.WinControls.UI.RadMenuItem tsmiViewMode;
        private Telerik.WinControls.UI.RadMenuItem tsmiStretchMode;
        private Telerik.WinControls.UI.RadMenuItem tsmiRealSizeMode;
        private Telerik.WinControls.UI.RadMenuItem tsmi50PercentMode;
        private Telerik.WinControls.UI.RadMenuItem tsmi75PercentMode;
        private Telerik.WinControls.UI.RadMenuItem tsmi100PercentMode;
        private Telerik.WinControls.UI.RadMenuItem tsmi125PercentMode;
        private Telerik.WinControls.UI.RadMenuItem tsmi150PercentMode;
        private Telerik.WinControls.UI.RadMenuItem tsmi175PercentMode;
        private Telerik.WinControls.UI.RadMenuItem tsmi200PercentMode;
        private Telerik.WinControls.UI.RadMenuItem tsmiColorLevel;
        private Telerik.WinControls.UI.RadMenuItem tsmi8Colors;
        private Telerik.WinControls.UI.RadMenuItem tsmi64Colors;
        private Telerik.WinControls.UI.RadMenuItem tsmi256Colors;
        private Telerik.WinControls.UI.RadMenuItem tsmiFullColor;
        private Telerik.WinControls.UI.RadMenuItem tsmiEnableInputOutput;
    }
}
