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
            this.plEspecialist = new System.Windows.Forms.Panel();
            this.tableEspecialist = new System.Windows.Forms.TableLayoutPanel();
            this.plOptions = new System.Windows.Forms.Panel();
            this.Centralpanel = new Telerik.WinControls.UI.RadPanel();
            this.SessionListControl = new Telerik.WinControls.UI.RadListControl();
            this.ToPanel = new Telerik.WinControls.UI.RadPanel();
            this.lbTranferInfo = new System.Windows.Forms.Label();
            this.lbTranferSessionTittle = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.BottonPanel = new Telerik.WinControls.UI.RadPanel();
            this.btnFileTransfer = new Telerik.WinControls.UI.RadButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.txtLastConect = new Telerik.WinControls.UI.RadLabel();
            this.txtLastConectInfo = new Telerik.WinControls.UI.RadLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMail = new Telerik.WinControls.UI.RadLabel();
            this.txtMailInfo = new Telerik.WinControls.UI.RadLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtName = new Telerik.WinControls.UI.RadLabel();
            this.txtNameInfo = new Telerik.WinControls.UI.RadLabel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.lbAboutSpecialist = new Telerik.WinControls.UI.RadLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.EspecialistTittle = new Telerik.WinControls.UI.RadLabel();
            this.sessionTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.SessionTheme();
            this.defaultTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChatPanel)).BeginInit();
            this.ChatPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.plEspecialist.SuspendLayout();
            this.tableEspecialist.SuspendLayout();
            this.plOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Centralpanel)).BeginInit();
            this.Centralpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SessionListControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToPanel)).BeginInit();
            this.ToPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbTranferSessionTittle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottonPanel)).BeginInit();
            this.BottonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFileTransfer)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastConect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastConectInfo)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.EspecialistTittle)).BeginInit();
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
            this.tableLayoutPanel3.Controls.Add(this.plEspecialist, 1, 0);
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
            // plEspecialist
            // 
            resources.ApplyResources(this.plEspecialist, "plEspecialist");
            this.plEspecialist.Controls.Add(this.tableEspecialist);
            this.plEspecialist.Name = "plEspecialist";
            // 
            // tableEspecialist
            // 
            resources.ApplyResources(this.tableEspecialist, "tableEspecialist");
            this.tableEspecialist.BackColor = System.Drawing.Color.White;
            this.tableEspecialist.Controls.Add(this.plOptions, 0, 6);
            this.tableEspecialist.Controls.Add(this.panel7, 0, 4);
            this.tableEspecialist.Controls.Add(this.panel6, 0, 3);
            this.tableEspecialist.Controls.Add(this.panel4, 0, 2);
            this.tableEspecialist.Controls.Add(this.radPanel2, 0, 0);
            this.tableEspecialist.Controls.Add(this.panel3, 0, 1);
            this.tableEspecialist.Name = "tableEspecialist";
            // 
            // plOptions
            // 
            resources.ApplyResources(this.plOptions, "plOptions");
            this.plOptions.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.plOptions.Controls.Add(this.Centralpanel);
            this.plOptions.Controls.Add(this.ToPanel);
            this.plOptions.Controls.Add(this.BottonPanel);
            this.plOptions.Name = "plOptions";
            // 
            // Centralpanel
            // 
            resources.ApplyResources(this.Centralpanel, "Centralpanel");
            this.Centralpanel.Controls.Add(this.SessionListControl);
            this.Centralpanel.Name = "Centralpanel";
            this.Centralpanel.RootElement.AccessibleDescription = resources.GetString("Centralpanel.RootElement.AccessibleDescription");
            this.Centralpanel.RootElement.AccessibleName = resources.GetString("Centralpanel.RootElement.AccessibleName");
            this.Centralpanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("Centralpanel.RootElement.Alignment")));
            this.Centralpanel.RootElement.AngleTransform = ((float)(resources.GetObject("Centralpanel.RootElement.AngleTransform")));
            this.Centralpanel.RootElement.FlipText = ((bool)(resources.GetObject("Centralpanel.RootElement.FlipText")));
            this.Centralpanel.RootElement.KeyTip = resources.GetString("Centralpanel.RootElement.KeyTip");
            this.Centralpanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("Centralpanel.RootElement.Margin")));
            this.Centralpanel.RootElement.Text = resources.GetString("Centralpanel.RootElement.Text");
            this.Centralpanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("Centralpanel.RootElement.TextOrientation")));
            this.Centralpanel.RootElement.ToolTipText = resources.GetString("Centralpanel.RootElement.ToolTipText");
            this.Centralpanel.ThemeName = "DefaultTheme";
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
            // ToPanel
            // 
            resources.ApplyResources(this.ToPanel, "ToPanel");
            this.ToPanel.Controls.Add(this.lbTranferInfo);
            this.ToPanel.Controls.Add(this.lbTranferSessionTittle);
            this.ToPanel.Controls.Add(this.pictureBox2);
            this.ToPanel.Name = "ToPanel";
            this.ToPanel.RootElement.AccessibleDescription = resources.GetString("ToPanel.RootElement.AccessibleDescription");
            this.ToPanel.RootElement.AccessibleName = resources.GetString("ToPanel.RootElement.AccessibleName");
            this.ToPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ToPanel.RootElement.Alignment")));
            this.ToPanel.RootElement.AngleTransform = ((float)(resources.GetObject("ToPanel.RootElement.AngleTransform")));
            this.ToPanel.RootElement.FlipText = ((bool)(resources.GetObject("ToPanel.RootElement.FlipText")));
            this.ToPanel.RootElement.KeyTip = resources.GetString("ToPanel.RootElement.KeyTip");
            this.ToPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ToPanel.RootElement.Margin")));
            this.ToPanel.RootElement.Text = resources.GetString("ToPanel.RootElement.Text");
            this.ToPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ToPanel.RootElement.TextOrientation")));
            this.ToPanel.RootElement.ToolTipText = resources.GetString("ToPanel.RootElement.ToolTipText");
            this.ToPanel.ThemeName = "DefaultTheme";
            // 
            // lbTranferInfo
            // 
            resources.ApplyResources(this.lbTranferInfo, "lbTranferInfo");
            this.lbTranferInfo.AutoEllipsis = true;
            this.lbTranferInfo.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbTranferInfo.Name = "lbTranferInfo";
            // 
            // lbTranferSessionTittle
            // 
            resources.ApplyResources(this.lbTranferSessionTittle, "lbTranferSessionTittle");
            this.lbTranferSessionTittle.BackColor = System.Drawing.Color.Transparent;
            this.lbTranferSessionTittle.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.lbTranferSessionTittle.Name = "lbTranferSessionTittle";
            this.lbTranferSessionTittle.RootElement.AccessibleDescription = resources.GetString("lbTranferSessionTittle.RootElement.AccessibleDescription");
            this.lbTranferSessionTittle.RootElement.AccessibleName = resources.GetString("lbTranferSessionTittle.RootElement.AccessibleName");
            this.lbTranferSessionTittle.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTranferSessionTittle.RootElement.Alignment")));
            this.lbTranferSessionTittle.RootElement.AngleTransform = ((float)(resources.GetObject("lbTranferSessionTittle.RootElement.AngleTransform")));
            this.lbTranferSessionTittle.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 114, 214, 22);
            this.lbTranferSessionTittle.RootElement.FlipText = ((bool)(resources.GetObject("lbTranferSessionTittle.RootElement.FlipText")));
            this.lbTranferSessionTittle.RootElement.KeyTip = resources.GetString("lbTranferSessionTittle.RootElement.KeyTip");
            this.lbTranferSessionTittle.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbTranferSessionTittle.RootElement.Margin")));
            this.lbTranferSessionTittle.RootElement.Text = resources.GetString("lbTranferSessionTittle.RootElement.Text");
            this.lbTranferSessionTittle.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbTranferSessionTittle.RootElement.TextOrientation")));
            this.lbTranferSessionTittle.RootElement.ToolTipText = resources.GetString("lbTranferSessionTittle.RootElement.ToolTipText");
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // BottonPanel
            // 
            resources.ApplyResources(this.BottonPanel, "BottonPanel");
            this.BottonPanel.Controls.Add(this.btnFileTransfer);
            this.BottonPanel.Name = "BottonPanel";
            this.BottonPanel.RootElement.AccessibleDescription = resources.GetString("BottonPanel.RootElement.AccessibleDescription");
            this.BottonPanel.RootElement.AccessibleName = resources.GetString("BottonPanel.RootElement.AccessibleName");
            this.BottonPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("BottonPanel.RootElement.Alignment")));
            this.BottonPanel.RootElement.AngleTransform = ((float)(resources.GetObject("BottonPanel.RootElement.AngleTransform")));
            this.BottonPanel.RootElement.FlipText = ((bool)(resources.GetObject("BottonPanel.RootElement.FlipText")));
            this.BottonPanel.RootElement.KeyTip = resources.GetString("BottonPanel.RootElement.KeyTip");
            this.BottonPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("BottonPanel.RootElement.Margin")));
            this.BottonPanel.RootElement.Text = resources.GetString("BottonPanel.RootElement.Text");
            this.BottonPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("BottonPanel.RootElement.TextOrientation")));
            this.BottonPanel.RootElement.ToolTipText = resources.GetString("BottonPanel.RootElement.ToolTipText");
            this.BottonPanel.ThemeName = "DefaultTheme";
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
            this.panel7.Controls.Add(this.txtLastConect);
            this.panel7.Controls.Add(this.txtLastConectInfo);
            this.panel7.Name = "panel7";
            // 
            // txtLastConect
            // 
            resources.ApplyResources(this.txtLastConect, "txtLastConect");
            this.txtLastConect.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtLastConect.Name = "txtLastConect";
            this.txtLastConect.RootElement.AccessibleDescription = resources.GetString("txtLastConect.RootElement.AccessibleDescription");
            this.txtLastConect.RootElement.AccessibleName = resources.GetString("txtLastConect.RootElement.AccessibleName");
            this.txtLastConect.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtLastConect.RootElement.Alignment")));
            this.txtLastConect.RootElement.AngleTransform = ((float)(resources.GetObject("txtLastConect.RootElement.AngleTransform")));
            this.txtLastConect.RootElement.FlipText = ((bool)(resources.GetObject("txtLastConect.RootElement.FlipText")));
            this.txtLastConect.RootElement.KeyTip = resources.GetString("txtLastConect.RootElement.KeyTip");
            this.txtLastConect.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtLastConect.RootElement.Margin")));
            this.txtLastConect.RootElement.Text = resources.GetString("txtLastConect.RootElement.Text");
            this.txtLastConect.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtLastConect.RootElement.TextOrientation")));
            this.txtLastConect.RootElement.ToolTipText = resources.GetString("txtLastConect.RootElement.ToolTipText");
            // 
            // txtLastConectInfo
            // 
            resources.ApplyResources(this.txtLastConectInfo, "txtLastConectInfo");
            this.txtLastConectInfo.BackColor = System.Drawing.Color.Transparent;
            this.txtLastConectInfo.ForeColor = System.Drawing.Color.FromArgb(0, 187, 214);
            this.txtLastConectInfo.Name = "txtLastConectInfo";
            this.txtLastConectInfo.RootElement.AccessibleDescription = resources.GetString("txtLastConectInfo.RootElement.AccessibleDescription");
            this.txtLastConectInfo.RootElement.AccessibleName = resources.GetString("txtLastConectInfo.RootElement.AccessibleName");
            this.txtLastConectInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtLastConectInfo.RootElement.Alignment")));
            this.txtLastConectInfo.RootElement.AngleTransform = ((float)(resources.GetObject("txtLastConectInfo.RootElement.AngleTransform")));
            this.txtLastConectInfo.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 118, 24);
            this.txtLastConectInfo.RootElement.FlipText = ((bool)(resources.GetObject("txtLastConectInfo.RootElement.FlipText")));
            this.txtLastConectInfo.RootElement.KeyTip = resources.GetString("txtLastConectInfo.RootElement.KeyTip");
            this.txtLastConectInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtLastConectInfo.RootElement.Margin")));
            this.txtLastConectInfo.RootElement.Text = resources.GetString("txtLastConectInfo.RootElement.Text");
            this.txtLastConectInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtLastConectInfo.RootElement.TextOrientation")));
            this.txtLastConectInfo.RootElement.ToolTipText = resources.GetString("txtLastConectInfo.RootElement.ToolTipText");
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
            this.panel3.Controls.Add(this.EspecialistTittle);
            this.panel3.Name = "panel3";
            // 
            // EspecialistTittle
            // 
            resources.ApplyResources(this.EspecialistTittle, "EspecialistTittle");
            this.EspecialistTittle.BackColor = System.Drawing.Color.Transparent;
            this.EspecialistTittle.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.EspecialistTittle.Name = "EspecialistTittle";
            this.EspecialistTittle.RootElement.AccessibleDescription = resources.GetString("EspecialistTittle.RootElement.AccessibleDescription");
            this.EspecialistTittle.RootElement.AccessibleName = resources.GetString("EspecialistTittle.RootElement.AccessibleName");
            this.EspecialistTittle.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("EspecialistTittle.RootElement.Alignment")));
            this.EspecialistTittle.RootElement.AngleTransform = ((float)(resources.GetObject("EspecialistTittle.RootElement.AngleTransform")));
            this.EspecialistTittle.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 5, 118, 33);
            this.EspecialistTittle.RootElement.FlipText = ((bool)(resources.GetObject("EspecialistTittle.RootElement.FlipText")));
            this.EspecialistTittle.RootElement.KeyTip = resources.GetString("EspecialistTittle.RootElement.KeyTip");
            this.EspecialistTittle.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("EspecialistTittle.RootElement.Margin")));
            this.EspecialistTittle.RootElement.Text = resources.GetString("EspecialistTittle.RootElement.Text");
            this.EspecialistTittle.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("EspecialistTittle.RootElement.TextOrientation")));
            this.EspecialistTittle.RootElement.ToolTipText = resources.GetString("EspecialistTittle.RootElement.ToolTipText");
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
            this.plEspecialist.ResumeLayout(false);
            this.tableEspecialist.ResumeLayout(false);
            this.plOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Centralpanel)).EndInit();
            this.Centralpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SessionListControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToPanel)).EndInit();
            this.ToPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbTranferSessionTittle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottonPanel)).EndInit();
            this.BottonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnFileTransfer)).EndInit();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLastConect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastConectInfo)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.EspecialistTittle)).EndInit();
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
        private System.Windows.Forms.Panel plEspecialist;
        private System.Windows.Forms.TableLayoutPanel tableEspecialist;
        private System.Windows.Forms.Panel plOptions;
        private Telerik.WinControls.UI.RadPanel Centralpanel;
        private Telerik.WinControls.UI.RadListControl SessionListControl;
        private Telerik.WinControls.UI.RadPanel ToPanel;
        private System.Windows.Forms.Label lbTranferInfo;
        private Telerik.WinControls.UI.RadLabel lbTranferSessionTittle;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Telerik.WinControls.UI.RadPanel BottonPanel;
        private Telerik.WinControls.UI.RadButton btnFileTransfer;
        private System.Windows.Forms.Panel panel7;
        private Telerik.WinControls.UI.RadLabel txtLastConect;
        private Telerik.WinControls.UI.RadLabel txtLastConectInfo;
        private System.Windows.Forms.Panel panel6;
        private Telerik.WinControls.UI.RadLabel txtMail;
        private Telerik.WinControls.UI.RadLabel txtMailInfo;
        private System.Windows.Forms.Panel panel4;
        private Telerik.WinControls.UI.RadLabel txtName;
        private Telerik.WinControls.UI.RadLabel txtNameInfo;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadLabel lbAboutSpecialist;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.RadLabel EspecialistTittle;
        private System.Windows.Forms.PictureBox pictureBox4;
    }
}
