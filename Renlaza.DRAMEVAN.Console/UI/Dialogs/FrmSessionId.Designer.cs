namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    partial class FrmSessionId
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSessionId));
            this.Panel = new Telerik.WinControls.UI.RadPanel();
            this.txtCaption = new Telerik.WinControls.UI.RadLabel();
            this.txtInfo = new Telerik.WinControls.UI.RadLabel();
            this.btnCopy = new Telerik.WinControls.UI.RadButton();
            this.btnSend = new Telerik.WinControls.UI.RadButton();
            this.txtMessage = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.BackColor = System.Drawing.Color.White;
            this.Panel.Controls.Add(this.txtCaption);
            this.Panel.Controls.Add(this.txtInfo);
            this.Panel.Controls.Add(this.btnCopy);
            this.Panel.Controls.Add(this.btnSend);
            this.Panel.Controls.Add(this.txtMessage);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            this.Panel.RootElement.AccessibleDescription = resources.GetString("Panel.RootElement.AccessibleDescription");
            this.Panel.RootElement.AccessibleName = resources.GetString("Panel.RootElement.AccessibleName");
            this.Panel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("Panel.RootElement.Alignment")));
            this.Panel.RootElement.AngleTransform = ((float)(resources.GetObject("Panel.RootElement.AngleTransform")));
            this.Panel.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 304, 384);
            this.Panel.RootElement.FlipText = ((bool)(resources.GetObject("Panel.RootElement.FlipText")));
            this.Panel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("Panel.RootElement.Margin")));
            this.Panel.RootElement.Text = resources.GetString("Panel.RootElement.Text");
            this.Panel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("Panel.RootElement.TextOrientation")));
            // 
            // txtCaption
            // 
            this.txtCaption.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.txtCaption, "txtCaption");
            this.txtCaption.ForeColor = System.Drawing.Color.FromArgb(255, 187, 77);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.RootElement.AccessibleDescription = resources.GetString("txtCaption.RootElement.AccessibleDescription");
            this.txtCaption.RootElement.AccessibleName = resources.GetString("txtCaption.RootElement.AccessibleName");
            this.txtCaption.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtCaption.RootElement.Alignment")));
            this.txtCaption.RootElement.AngleTransform = ((float)(resources.GetObject("txtCaption.RootElement.AngleTransform")));
            this.txtCaption.RootElement.ControlBounds = new System.Drawing.Rectangle(26, 17, 160, 25);
            this.txtCaption.RootElement.FlipText = ((bool)(resources.GetObject("txtCaption.RootElement.FlipText")));
            this.txtCaption.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtCaption.RootElement.Margin")));
            this.txtCaption.RootElement.Text = resources.GetString("txtCaption.RootElement.Text");
            this.txtCaption.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtCaption.RootElement.TextOrientation")));
            // 
            // txtInfo
            // 
            resources.ApplyResources(this.txtInfo, "txtInfo");
            this.txtInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtInfo.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.RootElement.AccessibleDescription = resources.GetString("txtInfo.RootElement.AccessibleDescription");
            this.txtInfo.RootElement.AccessibleName = resources.GetString("txtInfo.RootElement.AccessibleName");
            this.txtInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtInfo.RootElement.Alignment")));
            this.txtInfo.RootElement.AngleTransform = ((float)(resources.GetObject("txtInfo.RootElement.AngleTransform")));
            this.txtInfo.RootElement.ControlBounds = new System.Drawing.Rectangle(26, 300, 260, 44);
            this.txtInfo.RootElement.FlipText = ((bool)(resources.GetObject("txtInfo.RootElement.FlipText")));
            this.txtInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtInfo.RootElement.Margin")));
            this.txtInfo.RootElement.Text = resources.GetString("txtInfo.RootElement.Text");
            this.txtInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtInfo.RootElement.TextOrientation")));
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.RootElement.AccessibleDescription = resources.GetString("btnCopy.RootElement.AccessibleDescription");
            this.btnCopy.RootElement.AccessibleName = resources.GetString("btnCopy.RootElement.AccessibleName");
            this.btnCopy.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCopy.RootElement.Alignment")));
            this.btnCopy.RootElement.AngleTransform = ((float)(resources.GetObject("btnCopy.RootElement.AngleTransform")));
            this.btnCopy.RootElement.ControlBounds = new System.Drawing.Rectangle(142, 350, 144, 24);
            this.btnCopy.RootElement.FlipText = ((bool)(resources.GetObject("btnCopy.RootElement.FlipText")));
            this.btnCopy.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCopy.RootElement.Margin")));
            this.btnCopy.RootElement.Text = resources.GetString("btnCopy.RootElement.Text");
            this.btnCopy.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCopy.RootElement.TextOrientation")));
            this.btnCopy.ThemeName = "DefaultTheme";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.RootElement.AccessibleDescription = resources.GetString("btnSend.RootElement.AccessibleDescription");
            this.btnSend.RootElement.AccessibleName = resources.GetString("btnSend.RootElement.AccessibleName");
            this.btnSend.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSend.RootElement.Alignment")));
            this.btnSend.RootElement.AngleTransform = ((float)(resources.GetObject("btnSend.RootElement.AngleTransform")));
            this.btnSend.RootElement.ControlBounds = new System.Drawing.Rectangle(36, 350, 100, 24);
            this.btnSend.RootElement.FlipText = ((bool)(resources.GetObject("btnSend.RootElement.FlipText")));
            this.btnSend.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnSend.RootElement.Margin")));
            this.btnSend.RootElement.Text = resources.GetString("btnSend.RootElement.Text");
            this.btnSend.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnSend.RootElement.TextOrientation")));
            this.btnSend.ThemeName = "DefaultTheme";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtMessage
            // 
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.RootElement.AccessibleDescription = resources.GetString("txtMessage.RootElement.AccessibleDescription");
            this.txtMessage.RootElement.AccessibleName = resources.GetString("txtMessage.RootElement.AccessibleName");
            this.txtMessage.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtMessage.RootElement.Alignment")));
            this.txtMessage.RootElement.AngleTransform = ((float)(resources.GetObject("txtMessage.RootElement.AngleTransform")));
            this.txtMessage.RootElement.ControlBounds = new System.Drawing.Rectangle(26, 49, 260, 245);
            this.txtMessage.RootElement.FlipText = ((bool)(resources.GetObject("txtMessage.RootElement.FlipText")));
            this.txtMessage.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtMessage.RootElement.Margin")));
            this.txtMessage.RootElement.Text = resources.GetString("txtMessage.RootElement.Text");
            this.txtMessage.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtMessage.RootElement.TextOrientation")));
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.ThemeName = "DefaultTheme";
            // 
            // FrmSessionId
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSessionId";
            this.RootElement.AccessibleDescription = resources.GetString("FrmSessionId.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("FrmSessionId.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("FrmSessionId.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("FrmSessionId.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("FrmSessionId.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("FrmSessionId.RootElement.Margin")));
            this.RootElement.MaxSize = new System.Drawing.Size(312, 432);
            this.RootElement.Text = resources.GetString("FrmSessionId.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("FrmSessionId.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.ThemeName = "DefaultTheme";
            this.Load += new System.EventHandler(this.FrmSessionId_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadPanel Panel;
        private Telerik.WinControls.UI.RadButton btnCopy;
        private Telerik.WinControls.UI.RadButton btnSend;
        private Telerik.WinControls.UI.RadTextBox txtMessage;
        private Telerik.WinControls.UI.RadLabel txtInfo;
        private Telerik.WinControls.UI.RadLabel txtCaption;
    }
}
