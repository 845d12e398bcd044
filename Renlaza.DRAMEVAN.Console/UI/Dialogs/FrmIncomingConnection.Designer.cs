namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    partial class FrmIncomingConnection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIncomingConnection));
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.txtMessage = new Telerik.WinControls.UI.RadLabel();
            this.pbServiceType = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServiceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOk.Name = "btnOk";
            // 
            // 
            // 
            this.btnOk.RootElement.AccessibleDescription = resources.GetString("btnOk.RootElement.AccessibleDescription");
            this.btnOk.RootElement.AccessibleName = resources.GetString("btnOk.RootElement.AccessibleName");
            this.btnOk.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOk.RootElement.Alignment")));
            this.btnOk.RootElement.AngleTransform = ((float)(resources.GetObject("btnOk.RootElement.AngleTransform")));
            this.btnOk.RootElement.FlipText = ((bool)(resources.GetObject("btnOk.RootElement.FlipText")));
            this.btnOk.RootElement.KeyTip = resources.GetString("btnOk.RootElement.KeyTip");
            this.btnOk.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnOk.RootElement.Margin")));
            this.btnOk.RootElement.Text = resources.GetString("btnOk.RootElement.Text");
            this.btnOk.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnOk.RootElement.TextOrientation")));
            this.btnOk.RootElement.ToolTipText = resources.GetString("btnOk.RootElement.ToolTipText");
            this.btnOk.ThemeName = "DefaultTheme";
            // 
            // txtMessage
            // 
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtMessage.Name = "txtMessage";
            // 
            // 
            // 
            this.txtMessage.RootElement.AccessibleDescription = resources.GetString("txtMessage.RootElement.AccessibleDescription");
            this.txtMessage.RootElement.AccessibleName = resources.GetString("txtMessage.RootElement.AccessibleName");
            this.txtMessage.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("txtMessage.RootElement.Alignment")));
            this.txtMessage.RootElement.AngleTransform = ((float)(resources.GetObject("txtMessage.RootElement.AngleTransform")));
            this.txtMessage.RootElement.FlipText = ((bool)(resources.GetObject("txtMessage.RootElement.FlipText")));
            this.txtMessage.RootElement.KeyTip = resources.GetString("txtMessage.RootElement.KeyTip");
            this.txtMessage.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtMessage.RootElement.Margin")));
            this.txtMessage.RootElement.Text = resources.GetString("txtMessage.RootElement.Text");
            this.txtMessage.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("txtMessage.RootElement.TextOrientation")));
            this.txtMessage.RootElement.ToolTipText = resources.GetString("txtMessage.RootElement.ToolTipText");
            // 
            // pbServiceType
            // 
            resources.ApplyResources(this.pbServiceType, "pbServiceType");
            this.pbServiceType.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.RemoteIco;
            this.pbServiceType.Name = "pbServiceType";
            this.pbServiceType.TabStop = false;
            // 
            // FrmIncomingConnection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pbServiceType);
            this.Controls.Add(this.txtMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIncomingConnection";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("FrmIncomingConnection.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("FrmIncomingConnection.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("FrmIncomingConnection.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("FrmIncomingConnection.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("FrmIncomingConnection.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("FrmIncomingConnection.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("FrmIncomingConnection.RootElement.Margin")));
            this.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.RootElement.Text = resources.GetString("FrmIncomingConnection.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("FrmIncomingConnection.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("FrmIncomingConnection.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "DefaultTheme";
            this.Load += new System.EventHandler(this.FrmIncomingConnection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServiceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadLabel txtMessage;
        private System.Windows.Forms.PictureBox pbServiceType;
    }
}
