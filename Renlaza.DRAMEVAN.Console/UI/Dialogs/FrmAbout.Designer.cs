namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    using System;
    using System.Text;
    using Renlaza.DRAMEVAN.Console.Entities;
    using Renlaza.DRAMEVAN.Console.Interfaces.UI;
    using Renlaza.DRAMEVAN.Console.UI.Controllers;
    using Renlaza.DRAMEVAN.Console.Properties;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    partial class FrmAbout 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.TableLayoutPanel tlbContent;
        private Panel panelContent;
        private TextBox textBoxDescription;
        private Panel panelHeader;
        private PictureBox pbLogo;

        /// <summary>
        /// Sets the assembly information.
        /// </summary>
        /// <value>The assembly info.</value>
        public ApplicationInfo AssemblyInfo
        {
            set
            {
                this.Text = value.Title;
                StringBuilder description = new StringBuilder();

                description.AppendLine(value.Description);
                description.AppendLine(value.Company);
                description.AppendFormat(Messages.Version, value.Version);
                description.AppendLine();

                this.textBoxDescription.Text += description.ToString();
            }
        }

        /// <summary>
        /// Sets the gateway.
        /// </summary>
        /// <value>The gateway.</value>
        public GatewayConfig Gateway
        {
            set
            {
                StringBuilder description = new StringBuilder();
                description.AppendFormat(Messages.Gateway, value.Host);
                description.AppendLine();
                description.AppendFormat(Messages.Port, value.Port);
                description.AppendLine();

                this.textBoxDescription.Text += description.ToString();
            }
        }
     
        /// <summary>
        /// Sets the version.
        /// </summary>
        /// <value>The version.</value>
        public VersionInfo Version
        {
            set
            {
                StringBuilder description = new StringBuilder();
                description.AppendFormat(Messages.ProtocolVersion, value.Protocol);

                this.textBoxDescription.Text += description.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        /// <value>The controller.</value>
        private AboutController Controller { get; set; }


        #region " Windows Form Designer generated code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tlbContent = new System.Windows.Forms.TableLayoutPanel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.panelContent = new System.Windows.Forms.Panel();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.tlbContent.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tlbContent
            // 
            this.tlbContent.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tlbContent, "tlbContent");
            this.tlbContent.Controls.Add(this.panelHeader, 0, 0);
            this.tlbContent.Controls.Add(this.panelContent, 0, 1);
            this.tlbContent.Name = "tlbContent";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.Controls.Add(this.pbLogo);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.logo_dramevan_blue_gray_300x32;
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.Transparent;
            this.panelContent.Controls.Add(this.textBoxDescription);
            resources.ApplyResources(this.panelContent, "panelContent");
            this.panelContent.Name = "panelContent";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.TabStop = false;
            // 
            // FrmAbout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlbContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("FrmAbout.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("FrmAbout.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("FrmAbout.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("FrmAbout.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("FrmAbout.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("FrmAbout.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.ThemeName = "DefaultTheme";
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            this.tlbContent.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
