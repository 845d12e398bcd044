namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    partial class FrmPassword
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPassword));
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.lblInfo = new Telerik.WinControls.UI.RadLabel();
            this.pbServiceType = new System.Windows.Forms.PictureBox();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.ctrPasswordText1 = new Renlaza.DRAMEVAN.Console.UI.Controls.CtrPasswordText();
            this.listTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.ListTheme();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServiceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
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
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
            this.lblInfo.Name = "lblInfo";
            // 
            // 
            // 
            this.lblInfo.RootElement.AccessibleDescription = resources.GetString("lblInfo.RootElement.AccessibleDescription");
            this.lblInfo.RootElement.AccessibleName = resources.GetString("lblInfo.RootElement.AccessibleName");
            this.lblInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.RootElement.Alignment")));
            this.lblInfo.RootElement.AngleTransform = ((float)(resources.GetObject("lblInfo.RootElement.AngleTransform")));
            this.lblInfo.RootElement.FlipText = ((bool)(resources.GetObject("lblInfo.RootElement.FlipText")));
            this.lblInfo.RootElement.KeyTip = resources.GetString("lblInfo.RootElement.KeyTip");
            this.lblInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblInfo.RootElement.Margin")));
            this.lblInfo.RootElement.Text = resources.GetString("lblInfo.RootElement.Text");
            this.lblInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblInfo.RootElement.TextOrientation")));
            this.lblInfo.RootElement.ToolTipText = resources.GetString("lblInfo.RootElement.ToolTipText");
            // 
            // pbServiceType
            // 
            resources.ApplyResources(this.pbServiceType, "pbServiceType");
            this.pbServiceType.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.RemoteIco;
            this.pbServiceType.Name = "pbServiceType";
            this.pbServiceType.TabStop = false;
            // 
            // radPanel1
            // 
            resources.ApplyResources(this.radPanel1, "radPanel1");
            this.radPanel1.Controls.Add(this.ctrPasswordText1);
            this.radPanel1.Name = "radPanel1";
            // 
            // 
            // 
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
            this.radPanel1.ThemeName = "ListTheme";
            // 
            // ctrPasswordText1
            // 
            resources.ApplyResources(this.ctrPasswordText1, "ctrPasswordText1");
            this.ctrPasswordText1.ButtonImage = ((System.Drawing.Image)(resources.GetObject("ctrPasswordText1.ButtonImage")));
            this.ctrPasswordText1.EmptyText = "";
            this.ctrPasswordText1.Name = "ctrPasswordText1";
            // 
            // FrmPassword
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.pbServiceType);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPassword";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("FrmPassword.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("FrmPassword.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("FrmPassword.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("FrmPassword.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("FrmPassword.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("FrmPassword.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("FrmPassword.RootElement.Margin")));
            this.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.RootElement.MinSize = new System.Drawing.Size(267, 170);
            this.RootElement.Text = resources.GetString("FrmPassword.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("FrmPassword.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("FrmPassword.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "DefaultTheme";
            this.Load += new System.EventHandler(this.FrmPassword_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServiceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadLabel lblInfo;
        private Themes.ListTheme listTheme1;
        private System.Windows.Forms.PictureBox pbServiceType;
        private Controls.CtrPasswordText ctrPasswordText1;
        private Telerik.WinControls.UI.RadPanel radPanel1;
    }
}
