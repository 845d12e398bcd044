namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    using Properties;


    public partial class FrmSpecialistPassword
    {
        private Telerik.WinControls.UI.RadLabel lblPassword;
        private Telerik.WinControls.UI.RadLabel lblConfirmPassword;
        private Controls.CtrPasswordText textBoxPassword;
        private Controls.CtrPasswordText textBoxConfirmPassword;
        private Telerik.WinControls.UI.RadButton btnChange;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadLabel lblStatus;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPassword));
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.lblConfirmPassword = new Telerik.WinControls.UI.RadLabel();
            this.textBoxPassword = new Controls.CtrPasswordText();
            this.textBoxConfirmPassword = new Controls.CtrPasswordText();
            this.btnChange = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.lblStatus = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.Resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
            this.lblPassword.Location = new System.Drawing.Point(31, 28);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(171, 21);
            this.lblPassword.TabIndex = 0;
            // 
            // lblConfirmPassword
            // 
            this.Resources.ApplyResources(this.lblConfirmPassword, "lblConfirmPassword");
            this.lblConfirmPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
            this.lblConfirmPassword.Location = new System.Drawing.Point(31, 105);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(143, 21);
            this.lblConfirmPassword.TabIndex = 1;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(31, 66);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(171, 32);
            this.textBoxPassword.TabIndex = 2;
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPassword.ButtonImage = ((System.Drawing.Image)(resources.GetObject("ctrPasswordText1.ButtonImage")));
            // 
            // textBoxConfirmPassword
            // 
            this.textBoxConfirmPassword.Location = new System.Drawing.Point(31, 147);
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.Size = new System.Drawing.Size(171, 32);
            this.textBoxConfirmPassword.TabIndex = 3;
            this.textBoxConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxConfirmPassword.ButtonImage = ((System.Drawing.Image)(resources.GetObject("ctrPasswordText1.ButtonImage")));
            // 
            // btnChange
            // 
            this.Resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.BackColor = System.Drawing.Color.Transparent;
            this.btnChange.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnChange.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChange.Location = new System.Drawing.Point(31, 199);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(65, 68);
            this.btnChange.TabIndex = 4;
            this.btnChange.ThemeName = "DefaultTheme";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnCancel
            // 
            this.Resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Location = new System.Drawing.Point(137, 199);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 68);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.ThemeName = "DefaultTheme";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStatus
            // 
            this.Resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(214)))));
            this.lblStatus.Location = new System.Drawing.Point(31, 287);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 21);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "";
            // 
            // FrmSpecialistPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(233, 331);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.textBoxConfirmPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.lblPassword);
            this.Name = "FrmSpecialistPassword";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "";
            this.ThemeName = "DefaultTheme";
            this.ShowInTaskbar = false;
            this.FormElement.TitleBar.MinimizeButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.FormElement.TitleBar.MaximizeButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.FormElement.TitleBar.CloseButton.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.FormElement.TitleBar.CloseButton.Click += new System.EventHandler(this.btnCancel_Click);
            this.FormElement.TitleBar.MaximizeButton.Enabled = false;
            this.FormElement.TitleBar.MinimizeButton.Enabled = false;
            this.RootElement.ApplyShapeToControl = true;
            this.Load += new System.EventHandler(this.FrmSpecialistPassword_Load);
            this.CenterToScreen();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
