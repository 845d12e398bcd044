namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
    partial class CtrConsoleSession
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrConsoleSession));
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ChatPanel = new Telerik.WinControls.UI.RadPanel();
            this.ctrChat1 = new Renlaza.DRAMEVAN.Console.UI.Controls.CtrChat();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.plSpecialist = new System.Windows.Forms.Panel();
            this.tableSpecialist = new System.Windows.Forms.TableLayoutPanel();
            this.plOptions = new System.Windows.Forms.Panel();
            this.CentralPanel = new Telerik.WinControls.UI.RadPanel();
            this.SessionListControl = new Telerik.WinControls.UI.RadListControl();
            this.TopPanel = new Telerik.WinControls.UI.RadPanel();
            this.lbTransferInfo = new System.Windows.Forms.Label();
            this.lbTransferSessionTitle = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.BottomPanel = new Telerik.WinControls.UI.RadPanel();
            this.btnFileTransfer = new Telerik.WinControls.UI.RadButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.txtLastConnection = new Telerik.WinControls.UI.RadLabel();
            this.txtLastConnectionInfo = new Telerik.WinControls.UI.RadLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMail = new Telerik.WinControls.UI.RadLabel();
            this.txtMailInfo = new Telerik.WinControls.UI.RadLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtName = new Telerik.WinControls.UI.RadLabel();
            this.txtNameInfo = new Telerik.WinControls.UI.RadLabel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.lbAboutSpecialist = new Telerik.WinControls.UI.RadLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SpecialistTitle = new Telerik.WinControls.UI.RadLabel();
            this.sessionTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.SessionTheme();
            this.defaultTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChatPanel)).BeginInit();
            this.ChatPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.plSpecialist.SuspendLayout();
            this.tableSpecialist.SuspendLayout();
            this.plOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CentralPanel)).BeginInit();
            this.CentralPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SessionListControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopPanel)).BeginInit();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbTransferSessionTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomPanel)).BeginInit();
            this.BottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFileTransfer)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastConnectionInfo)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailInfo)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbAboutSpecialist)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpecialistTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // radPageViewPage1
            // 
            resources.ApplyResources(this.radPageViewPage1, "radPageViewPage1");
            this.radPageViewPage1.Name = "radPageViewPage1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.ChatPanel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.plSpecialist, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ChatPanel
            // 
            resources.ApplyResources(this.ChatPanel, "ChatPanel");
            this.ChatPanel.BackColor = System.Drawing.Color.White;
            this.ChatPanel.Controls.Add(this.ctrChat1);
            this.ChatPanel.Controls.Add(this.radPanel1);
            this.ChatPanel.Name = "ChatPanel";
            this.ChatPanel.RootElement.AccessibleDescription = resources.GetString("ChatPanel.RootElement.AccessibleDescription");
            this.ChatPanel.RootElement.AccessibleName = resources.GetString("ChatPanel.RootElement.AccessibleName");
            this.ChatPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ChatPanel.RootElement.Alignment")));
            this.ChatPanel.RootElement.AngleTransform = ((float)(resources.GetObject("ChatPanel.RootElement.AngleTransform")));
            this.ChatPanel.RootElement.FlipText = ((bool)(resources.GetObject("ChatPanel.RootElement.FlipText")));
            this.ChatPanel.RootElement.KeyTip = resources.GetString("ChatPanel.RootElement.KeyTip");
            this.ChatPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ChatPanel.RootElement.Margin")));
            this.ChatPanel.RootElement.Text = resources.GetString("ChatPanel.RootElement.Text");
            this.ChatPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ChatPanel.RootElement.TextOrientation")));
            this.ChatPanel.RootElement.ToolTipText = resources.GetString("ChatPanel.RootElement.ToolTipText");
            this.ChatPanel.ThemeName = "DefaultTheme";
            // 
            // ctrChat1
            // 
            resources.ApplyResources(this.ctrChat1, "ctrChat1");
            this.ctrChat1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrChat1.Name = "ctrChat1";
            // 
            // radPanel1
            // 
            resources.ApplyResources(this.radPanel1, "radPanel1");
            this.radPanel1.BackColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.radPanel1.Controls.Add(this.pictureBox4);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.RootElement.AccessibleDescription = resources.GetString("radPanel1.RootElement.AccessibleDescription");
            this.radPanel1.RootElement.AccessibleName = resources.GetString("radPanel1.RootElement.AccessibleName");
            this.radPanel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel1.RootElement.Alignment")));
            this.radPanel1.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel1.RootElement.AngleTransform")));
            this.radPanel1.RootElement.FlipText = ((bool)(resources.GetObject("radPanel1.RootElement.FlipText")));
            this.radPanel1.RootElement.KeyTip = resources.GetString("radPanel1.RootElement.KeyTip");
            this.radPanel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel1.RootElement.Margin")));
            this.radPanel1.RootElement.Text = resources.GetString("radPanel1.RootElement.Text");
            this.radPanel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel1.RootElement.TextOrientation")));
            this.radPanel1.RootElement.ToolTipText = resources.GetString("radPanel1.RootElement.ToolTipText");
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // plSpecialist
            // 
            resources.ApplyResources(this.plSpecialist, "plSpecialist");
            this.plSpecialist.Controls.Add(this.tableSpecialist);
            this.plSpecialist.Name = "plSpecialist";
            // 
            // tableSpecialist
            // 
            resources.ApplyResources(this.tableSpecialist, "tableSpecialist");
            this.tableSpecialist.BackColor = System.Drawing.Color.White;
            this.tableSpecialist.Controls.Add(this.plOptions, 0, 6);
            this.tableSpecialist.Controls.Add(this.panel7, 0, 4);
            this.tableSpecialist.Controls.Add(this.panel6, 0, 3);
            this.tableSpecialist.Controls.Add(this.panel4, 0, 2);
            this.tableSpecialist.Controls.Add(this.radPanel2, 0, 0);
            this.tableSpecialist.Controls.Add(this.panel3, 0, 1);
            this.tableSpecialist.Name = "tableSpecialist";
            // 
            // plOptions
            // 
            resources.ApplyResources(this.plOptions, "plOptions");
            this.plOptions.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.plOptions.Controls.Add(this.CentralPanel);
            this.plOptions.Controls.Add(this.TopPanel);
            this.plOptions.Controls.Add(this.BottomPanel);
            this.plOptions.Name = "plOptions";
            // 
            // CentralPanel
            // 
            resources.ApplyResources(this.CentralPanel, "CentralPanel");
            this.CentralPanel.Controls.Add(this.SessionListControl);
            this.CentralPanel.Name = "CentralPanel";
            this.CentralPanel.RootElement.AccessibleDescription = resources.GetString("CentralPanel.RootElement.AccessibleDescription");
            this.CentralPanel.RootElement.AccessibleName = resources.GetString("CentralPanel.RootElement.AccessibleName");
            this.CentralPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("CentralPanel.RootElement.Alignment")));
            this.CentralPanel.RootElement.AngleTransform = ((float)(resources.GetObject("CentralPanel.RootElement.AngleTransform")));
            this.CentralPanel.RootElement.FlipText = ((bool)(resources.GetObject("CentralPanel.RootElement.FlipText")));
            this.CentralPanel.RootElement.KeyTip = resources.GetString("CentralPanel.RootElement.KeyTip");
            this.CentralPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("CentralPanel.RootElement.Margin")));
            this.CentralPanel.RootElement.Text = resources.GetString("CentralPanel.RootElement.Text");
            this.CentralPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("CentralPanel.RootElement.TextOrientation")));
            this.CentralPanel.RootElement.ToolTipText = resources.GetString("CentralPanel.RootElement.ToolTipText");
            this.CentralPanel.ThemeName = "DefaultTheme";
            // 
            // SessionListControl
            // 
            resources.ApplyResources(this.SessionListControl, "SessionListControl");
            this.SessionListControl.Name = "SessionListControl";
            this.SessionListControl.RootElement.AccessibleDescription = resources.GetString("SessionListControl.RootElement.AccessibleDescription");
            this.SessionListControl.RootElement.AccessibleName = resources.GetString("SessionListControl.RootElement.AccessibleName");
            this.SessionListControl.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("SessionListControl.RootElement.Alignment")));
            this.SessionListControl.RootElement.AngleTransform = ((float)(resources.GetObject("SessionListControl.RootElement.AngleTransform")));
            this.SessionListControl.RootElement.FlipText = ((bool)(resources.GetObject("SessionListControl.RootElement.FlipText")));
            this.SessionListControl.RootElement.KeyTip = resources.GetString("SessionListControl.RootElement.KeyTip");
            this.SessionListControl.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("SessionListControl.RootElement.Margin")));
            this.SessionListControl.RootElement.Text = resources.GetString("SessionListControl.RootElement.Text");
            this.SessionListControl.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("SessionListControl.RootElement.TextOrientation")));
            this.SessionListControl.RootElement.ToolTipText = resources.GetString("SessionListControl.RootElement.ToolTipText");
            this.SessionListControl.ThemeName = "SessionTheme";
            // 
            // TopPanel
            // 
            resources.ApplyResources(this.TopPanel, "TopPanel");
            this.TopPanel.Controls.Add(this.lbTransferInfo);
            this.TopPanel.Controls.Add(this.lbTransferSessionTitle);
            this.TopPanel.Controls.Add(this.pictureBox2);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.RootElement.AccessibleDescription = resources.GetString("TopPanel.RootElement.AccessibleDescription");
            this.TopPanel.RootElement.AccessibleName = resources.GetString("TopPanel.RootElement.AccessibleName");
            this.TopPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("TopPanel.RootElement.Alignment")));
            this.TopPanel.RootElement.AngleTransform = ((float)(resources.GetObject("TopPanel.RootElement.AngleTransform")));
            this.TopPanel.RootElement.FlipText = ((bool)(resources.GetObject("TopPanel.RootElement.FlipText")));
            this.TopPanel.RootElement.KeyTip = resources.GetString("TopPanel.RootElement.KeyTip");
            this.TopPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("TopPanel.RootElement.Margin")));
            this.TopPanel.RootElement.Text = resources.GetString("TopPanel.RootElement.Text");
            this.TopPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TopPanel.RootElement.TextOrientation")));
            this.TopPanel.RootElement.ToolTipText = resources.GetString("TopPanel.RootElement.ToolTipText");
            this.TopPanel.ThemeName = "DefaultTheme";
            // 
            // lbTransferInfo
            // 
            resources.ApplyResources(this.lbTransferInfo, "lbTransferInfo");
            this.lbTransferInfo.AutoEllipsis = true;
            this.lbTransferInfo.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbTransferInfo.Name = "lbTransferInfo";
            // 
            // lbTransferSessionTitle
            // 
            resources.ApplyResources(this.lbTransferSessionTitle, "lbTransferSessionTitle");
            this.lbTransferSessionTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTransferSessionTitle.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.lbTransferSessionTitle.Name = "lbTransferSessionTitle";
            this.lbTransferSessionTitle.RootElement.AccessibleDescription = resources.GetString("lbTransferSessionTitle.RootElement.AccessibleDescription");
            this.lbTransferSessionTitle.RootElement.AccessibleName = resources.GetString("lbTransferSessionTitle.RootElement.AccessibleName");
            this.lbTransferSessionTitle.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTransferSessionTitle.RootElement.Alignment")));
            this.lbTransferSessionTitle.RootElement.AngleTransform = ((float)(resources.GetObject("lbTransferSessionTitle.RootElement.AngleTransform")));
            this.lbTransferSessionTitle.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 114, 214, 22);
            this.lbTransferSessionTitle.RootElement.FlipText = ((bool)(resources.GetObject("lbTransferSessionTitle.RootElement.FlipText")));
            this.lbTransferSessionTitle.RootElement.KeyTip = resources.GetString("lbTransferSessionTitle.RootElement.KeyTip");
            this.lbTransferSessionTitle.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbTransferSessionTitle.RootElement.Margin")));
            this.lbTransferSessionTitle.RootElement.Text = resources.GetString("lbTransferSessionTitle.RootElement.Text");
            this.lbTransferSessionTitle.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbTransferSessionTitle.RootElement.TextOrientation")));
            this.lbTransferSessionTitle.RootElement.ToolTipText = resources.GetString("lbTransferSessionTitle.RootElement.ToolTipText");
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // BottomPanel
            // 
            resources.ApplyResources(this.BottomPanel, "BottomPanel");
            this.BottomPanel.Controls.Add(this.btnFileTransfer);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.RootElement.AccessibleDescription = resources.GetString("BottomPanel.RootElement.AccessibleDescription");
            this.BottomPanel.RootElement.AccessibleName = resources.GetString("BottomPanel.RootElement.AccessibleName");
            this.BottomPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("BottomPanel.RootElement.Alignment")));
            this.BottomPanel.RootElement.AngleTransform = ((float)(resources.GetObject("BottomPanel.RootElement.AngleTransform")));
            this.BottomPanel.RootElement.FlipText = ((bool)(resources.GetObject("BottomPanel.RootElement.FlipText")));
            this.BottomPanel.RootElement.KeyTip = resources.GetString("BottomPanel.RootElement.KeyTip");
            this.BottomPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("BottomPanel.RootElement.Margin")));
            this.BottomPanel.RootElement.Text = resources.GetString("BottomPanel.RootElement.Text");
            this.BottomPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("BottomPanel.RootElement.TextOrientation")));
            this.BottomPanel.RootElement.ToolTipText = resources.GetString("BottomPanel.RootElement.ToolTipText");
            this.BottomPanel.ThemeName = "DefaultTheme";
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
            this.btnFileTransfer.RootElement.ControlBounds = new System.Drawing.Rectangle(146, 10, 68, 31);
            this.btnFileTransfer.RootElement.FlipText = ((bool)(resources.GetObject("btnFileTransfer.RootElement.FlipText")));
            this.btnFileTransfer.RootElement.KeyTip = resources.GetString("btnFileTransfer.RootElement.KeyTip");
            this.btnFileTransfer.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnFileTransfer.RootElement.Margin")));
            this.btnFileTransfer.RootElement.Text = resources.GetString("btnFileTransfer.RootElement.Text");
            this.btnFileTransfer.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnFileTransfer.RootElement.TextOrientation")));
            this.btnFileTransfer.RootElement.ToolTipText = resources.GetString("btnFileTransfer.RootElement.ToolTipText");
            this.btnFileTransfer.ThemeName = "DefaultTheme";
            this.btnFileTransfer.Click += new System.EventHandler(this.btnFileTransfer_Click);
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.txtLastConnection);
            this.panel7.Controls.Add(this.txtLastConnectionInfo);
            this.panel7.Name = "panel7";
            // 
            // txtLastConnection
            // 
            resources.ApplyResources(this.txtLastConnection, "txtLastConnection");
            this.txtLastConnection.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtLastConnection.Name = "txtLastConnection";
            this.txtLastConnection.RootElement.AccessibleDescription = resources.GetString("txtLastConnection.RootElement.AccessibleDescription");
            this.txtLastConnection.RootElement.AccessibleName = resources.GetString("txtLastConnection.RootElement.AccessibleName");
            this.txtLastConnection.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtLastConnection.RootElement.Alignment")));
            this.txtLastConnection.RootElement.AngleTransform = ((float)(resources.GetObject("txtLastConnection.RootElement.AngleTransform")));
            this.txtLastConnection.RootElement.FlipText = ((bool)(resources.GetObject("txtLastConnection.RootElement.FlipText")));
            this.txtLastConnection.RootElement.KeyTip = resources.GetString("txtLastConnection.RootElement.KeyTip");
            this.txtLastConnection.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtLastConnection.RootElement.Margin")));
            this.txtLastConnection.RootElement.Text = resources.GetString("txtLastConnection.RootElement.Text");
            this.txtLastConnection.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtLastConnection.RootElement.TextOrientation")));
            this.txtLastConnection.RootElement.ToolTipText = resources.GetString("txtLastConnection.RootElement.ToolTipText");
            // 
            // txtLastConnectionInfo
            // 
            resources.ApplyResources(this.txtLastConnectionInfo, "txtLastConnectionInfo");
            this.txtLastConnectionInfo.BackColor = System.Drawing.Color.Transparent;
            this.txtLastConnectionInfo.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.txtLastConnectionInfo.Name = "txtLastConnectionInfo";
            this.txtLastConnectionInfo.RootElement.AccessibleDescription = resources.GetString("txtLastConnectionInfo.RootElement.AccessibleDescription");
            this.txtLastConnectionInfo.RootElement.AccessibleName = resources.GetString("txtLastConnectionInfo.RootElement.AccessibleName");
            this.txtLastConnectionInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtLastConnectionInfo.RootElement.Alignment")));
            this.txtLastConnectionInfo.RootElement.AngleTransform = ((float)(resources.GetObject("txtLastConnectionInfo.RootElement.AngleTransform")));
            this.txtLastConnectionInfo.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 118, 24);
            this.txtLastConnectionInfo.RootElement.FlipText = ((bool)(resources.GetObject("txtLastConnectionInfo.RootElement.FlipText")));
            this.txtLastConnectionInfo.RootElement.KeyTip = resources.GetString("txtLastConnectionInfo.RootElement.KeyTip");
            this.txtLastConnectionInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtLastConnectionInfo.RootElement.Margin")));
            this.txtLastConnectionInfo.RootElement.Text = resources.GetString("txtLastConnectionInfo.RootElement.Text");
            this.txtLastConnectionInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtLastConnectionInfo.RootElement.TextOrientation")));
            this.txtLastConnectionInfo.RootElement.ToolTipText = resources.GetString("txtLastConnectionInfo.RootElement.ToolTipText");
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.txtMail);
            this.panel6.Controls.Add(this.txtMailInfo);
            this.panel6.Name = "panel6";
            // 
            // txtMail
            // 
            resources.ApplyResources(this.txtMail, "txtMail");
            this.txtMail.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtMail.Name = "txtMail";
            this.txtMail.RootElement.AccessibleDescription = resources.GetString("txtMail.RootElement.AccessibleDescription");
            this.txtMail.RootElement.AccessibleName = resources.GetString("txtMail.RootElement.AccessibleName");
            this.txtMail.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtMail.RootElement.Alignment")));
            this.txtMail.RootElement.AngleTransform = ((float)(resources.GetObject("txtMail.RootElement.AngleTransform")));
            this.txtMail.RootElement.FlipText = ((bool)(resources.GetObject("txtMail.RootElement.FlipText")));
            this.txtMail.RootElement.KeyTip = resources.GetString("txtMail.RootElement.KeyTip");
            this.txtMail.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtMail.RootElement.Margin")));
            this.txtMail.RootElement.Text = resources.GetString("txtMail.RootElement.Text");
            this.txtMail.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtMail.RootElement.TextOrientation")));
            this.txtMail.RootElement.ToolTipText = resources.GetString("txtMail.RootElement.ToolTipText");
            // 
            // txtMailInfo
            // 
            resources.ApplyResources(this.txtMailInfo, "txtMailInfo");
            this.txtMailInfo.BackColor = System.Drawing.Color.Transparent;
            this.txtMailInfo.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.txtMailInfo.Name = "txtMailInfo";
            this.txtMailInfo.RootElement.AccessibleDescription = resources.GetString("txtMailInfo.RootElement.AccessibleDescription");
            this.txtMailInfo.RootElement.AccessibleName = resources.GetString("txtMailInfo.RootElement.AccessibleName");
            this.txtMailInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtMailInfo.RootElement.Alignment")));
            this.txtMailInfo.RootElement.AngleTransform = ((float)(resources.GetObject("txtMailInfo.RootElement.AngleTransform")));
            this.txtMailInfo.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 47, 24);
            this.txtMailInfo.RootElement.FlipText = ((bool)(resources.GetObject("txtMailInfo.RootElement.FlipText")));
            this.txtMailInfo.RootElement.KeyTip = resources.GetString("txtMailInfo.RootElement.KeyTip");
            this.txtMailInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtMailInfo.RootElement.Margin")));
            this.txtMailInfo.RootElement.Text = resources.GetString("txtMailInfo.RootElement.Text");
            this.txtMailInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtMailInfo.RootElement.TextOrientation")));
            this.txtMailInfo.RootElement.ToolTipText = resources.GetString("txtMailInfo.RootElement.ToolTipText");
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.txtName);
            this.panel4.Controls.Add(this.txtNameInfo);
            this.panel4.Name = "panel4";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtName.Name = "txtName";
            this.txtName.RootElement.AccessibleDescription = resources.GetString("txtName.RootElement.AccessibleDescription");
            this.txtName.RootElement.AccessibleName = resources.GetString("txtName.RootElement.AccessibleName");
            this.txtName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtName.RootElement.Alignment")));
            this.txtName.RootElement.AngleTransform = ((float)(resources.GetObject("txtName.RootElement.AngleTransform")));
            this.txtName.RootElement.FlipText = ((bool)(resources.GetObject("txtName.RootElement.FlipText")));
            this.txtName.RootElement.KeyTip = resources.GetString("txtName.RootElement.KeyTip");
            this.txtName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtName.RootElement.Margin")));
            this.txtName.RootElement.Text = resources.GetString("txtName.RootElement.Text");
            this.txtName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtName.RootElement.TextOrientation")));
            this.txtName.RootElement.ToolTipText = resources.GetString("txtName.RootElement.ToolTipText");
            // 
            // txtNameInfo
            // 
            resources.ApplyResources(this.txtNameInfo, "txtNameInfo");
            this.txtNameInfo.BackColor = System.Drawing.Color.Transparent;
            this.txtNameInfo.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.txtNameInfo.Name = "txtNameInfo";
            this.txtNameInfo.RootElement.AccessibleDescription = resources.GetString("txtNameInfo.RootElement.AccessibleDescription");
            this.txtNameInfo.RootElement.AccessibleName = resources.GetString("txtNameInfo.RootElement.AccessibleName");
            this.txtNameInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtNameInfo.RootElement.Alignment")));
            this.txtNameInfo.RootElement.AngleTransform = ((float)(resources.GetObject("txtNameInfo.RootElement.AngleTransform")));
            this.txtNameInfo.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 52, 24);
            this.txtNameInfo.RootElement.FlipText = ((bool)(resources.GetObject("txtNameInfo.RootElement.FlipText")));
            this.txtNameInfo.RootElement.KeyTip = resources.GetString("txtNameInfo.RootElement.KeyTip");
            this.txtNameInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtNameInfo.RootElement.Margin")));
            this.txtNameInfo.RootElement.Text = resources.GetString("txtNameInfo.RootElement.Text");
            this.txtNameInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtNameInfo.RootElement.TextOrientation")));
            this.txtNameInfo.RootElement.ToolTipText = resources.GetString("txtNameInfo.RootElement.ToolTipText");
            // 
            // radPanel2
            // 
            resources.ApplyResources(this.radPanel2, "radPanel2");
            this.radPanel2.Controls.Add(this.lbAboutSpecialist);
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
            this.radPanel2.ThemeName = "SessionTheme";
            // 
            // lbAboutSpecialist
            // 
            resources.ApplyResources(this.lbAboutSpecialist, "lbAboutSpecialist");
            this.lbAboutSpecialist.BackColor = System.Drawing.Color.Transparent;
            this.lbAboutSpecialist.ForeColor = System.Drawing.Color.FromArgb(255, 187, 77);
            this.lbAboutSpecialist.Name = "lbAboutSpecialist";
            this.lbAboutSpecialist.RootElement.AccessibleDescription = resources.GetString("lbAboutSpecialist.RootElement.AccessibleDescription");
            this.lbAboutSpecialist.RootElement.AccessibleName = resources.GetString("lbAboutSpecialist.RootElement.AccessibleName");
            this.lbAboutSpecialist.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAboutSpecialist.RootElement.Alignment")));
            this.lbAboutSpecialist.RootElement.AngleTransform = ((float)(resources.GetObject("lbAboutSpecialist.RootElement.AngleTransform")));
            this.lbAboutSpecialist.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 163, 33);
            this.lbAboutSpecialist.RootElement.FlipText = ((bool)(resources.GetObject("lbAboutSpecialist.RootElement.FlipText")));
            this.lbAboutSpecialist.RootElement.KeyTip = resources.GetString("lbAboutSpecialist.RootElement.KeyTip");
            this.lbAboutSpecialist.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbAboutSpecialist.RootElement.Margin")));
            this.lbAboutSpecialist.RootElement.Text = resources.GetString("lbAboutSpecialist.RootElement.Text");
            this.lbAboutSpecialist.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbAboutSpecialist.RootElement.TextOrientation")));
            this.lbAboutSpecialist.RootElement.ToolTipText = resources.GetString("lbAboutSpecialist.RootElement.ToolTipText");
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.SpecialistTitle);
            this.panel3.Name = "panel3";
            // 
            // SpecialistTitle
            // 
            resources.ApplyResources(this.SpecialistTitle, "SpecialistTitle");
            this.SpecialistTitle.BackColor = System.Drawing.Color.Transparent;
            this.SpecialistTitle.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.SpecialistTitle.Name = "SpecialistTitle";
            this.SpecialistTitle.RootElement.AccessibleDescription = resources.GetString("SpecialistTitle.RootElement.AccessibleDescription");
            this.SpecialistTitle.RootElement.AccessibleName = resources.GetString("SpecialistTitle.RootElement.AccessibleName");
            this.SpecialistTitle.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("SpecialistTitle.RootElement.Alignment")));
            this.SpecialistTitle.RootElement.AngleTransform = ((float)(resources.GetObject("SpecialistTitle.RootElement.AngleTransform")));
            this.SpecialistTitle.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 5, 118, 33);
            this.SpecialistTitle.RootElement.FlipText = ((bool)(resources.GetObject("SpecialistTitle.RootElement.FlipText")));
            this.SpecialistTitle.RootElement.KeyTip = resources.GetString("SpecialistTitle.RootElement.KeyTip");
            this.SpecialistTitle.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("SpecialistTitle.RootElement.Margin")));
            this.SpecialistTitle.RootElement.Text = resources.GetString("SpecialistTitle.RootElement.Text");
            this.SpecialistTitle.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("SpecialistTitle.RootElement.TextOrientation")));
            this.SpecialistTitle.RootElement.ToolTipText = resources.GetString("SpecialistTitle.RootElement.ToolTipText");
            // 
            // CtrConsoleSession
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel3);
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "CtrConsoleSession";
            this.Load += new System.EventHandler(this.CtrConsoleSession_Load);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChatPanel)).EndInit();
            this.ChatPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.plSpecialist.ResumeLayout(false);
            this.tableSpecialist.ResumeLayout(false);
            this.plOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CentralPanel)).EndInit();
            this.CentralPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SessionListControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopPanel)).EndInit();
            this.TopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbTransferSessionTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomPanel)).EndInit();
            this.BottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnFileTransfer)).EndInit();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLastConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastConnectionInfo)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailInfo)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbAboutSpecialist)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpecialistTitle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
        private Renlaza.DRAMEVAN.Console.UI.Themes.SessionTheme sessionTheme1;
        private Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme defaultTheme1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Telerik.WinControls.UI.RadPanel ChatPanel;
        private CtrChat ctrChat1;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private System.Windows.Forms.Panel plSpecialist;
        private System.Windows.Forms.TableLayoutPanel tableSpecialist;
        private System.Windows.Forms.Panel plOptions;
        private Telerik.WinControls.UI.RadPanel CentralPanel;
        private Telerik.WinControls.UI.RadListControl SessionListControl;
        private Telerik.WinControls.UI.RadPanel TopPanel;
        private System.Windows.Forms.Label lbTransferInfo;
        private Telerik.WinControls.UI.RadLabel lbTransferSessionTitle;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Telerik.WinControls.UI.RadPanel BottomPanel;
        private Telerik.WinControls.UI.RadButton btnFileTransfer;
        private System.Windows.Forms.Panel panel7;
        private Telerik.WinControls.UI.RadLabel txtLastConnection;
        private Telerik.WinControls.UI.RadLabel txtLastConnectionInfo;
        private System.Windows.Forms.Panel panel6;
        private Telerik.WinControls.UI.RadLabel txtMail;
        private Telerik.WinControls.UI.RadLabel txtMailInfo;
        private System.Windows.Forms.Panel panel4;
        private Telerik.WinControls.UI.RadLabel txtName;
        private Telerik.WinControls.UI.RadLabel txtNameInfo;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadLabel lbAboutSpecialist;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.RadLabel SpecialistTitle;
        private System.Windows.Forms.PictureBox pictureBox4;
    }
}
