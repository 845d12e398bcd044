namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    partial class FrmMain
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
            this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
            this.rmiConsole = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiChangePassword = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiSessionId = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiNotify = new Telerik.WinControls.UI.RadMenuItem();
            this.rmsExit = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.rmiExit = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiOnlineHelper = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiFeedback = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiLogFiles = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiAbout = new Telerik.WinControls.UI.RadMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAgents = new Telerik.WinControls.UI.RadLabel();
            this.ctrAgents = new Renlaza.DRAMEVAN.Console.UI.Controls.CtrSessionList();
            this.lblConsoles = new Telerik.WinControls.UI.RadLabel();
            this.ctrConsoles = new Renlaza.DRAMEVAN.Console.UI.Controls.CtrSessionList();
            this.pvSessions = new Telerik.WinControls.UI.RadPageView();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.lblNotify = new Telerik.WinControls.UI.RadLabel();
            this.lblState = new Telerik.WinControls.UI.RadLabel();
            this.defaultTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAgents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConsoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvSessions)).BeginInit();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radMenu1
            // 
            this.radMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.rmiConsole, this.rmiHelp });
            this.radMenu1.Name = "radMenu1";
            this.radMenu1.ThemeName = "DefaultTheme";
            // 
            // rmiConsole
            // 
            this.rmiConsole.Items.AddRange(new Telerik.WinControls.RadItem[] { this.rmiChangePassword, this.rmiSessionId, this.rmiNotify, this.rmsExit, this.rmiExit });
            this.rmiConsole.Name = "rmiConsole";
            this.rmiConsole.Text = "Console";
            // 
            // rmiChangePassword
            // 
            this.rmiChangePassword.Name = "rmiChangePassword";
            this.rmiChangePassword.Text = "Change password...";
            this.rmiChangePassword.Click += new System.EventHandler(this.rmiChangePassword_Click);
            // 
            // rmiSessionId
            // 
            this.rmiSessionId.Name = "rmiSessionId";
            this.rmiSessionId.Text = "Session ID...";
            this.rmiSessionId.Click += new System.EventHandler(this.rmiSessionId_Click);
            // 
            // rmiNotify
            // 
            this.rmiNotify.Name = "rmiNotify";
            this.rmiNotify.Text = "Notifications...";
            this.rmiNotify.Click += new System.EventHandler(this.rmiNotify_Click);
            // 
            // rmsExit
            // 
            this.rmsExit.Name = "rmsExit";
            // 
            // rmiExit
            // 
            this.rmiExit.Name = "rmiExit";
            this.rmiExit.Text = "Exit";
            this.rmiExit.Click += new System.EventHandler(this.rmiExit_Click);
            // 
            // rmiHelp
            // 
            this.rmiHelp.Items.AddRange(new Telerik.WinControls.RadItem[] { this.rmiOnlineHelper, this.rmiFeedback, this.rmiLogFiles, this.rmiAbout });
            this.rmiHelp.Name = "rmiHelp";
            this.rmiHelp.Text = "Help";
            // 
            // rmiOnlineHelper
            // 
            this.rmiOnlineHelper.Name = "rmiOnlineHelper";
            this.rmiOnlineHelper.Text = "Online help";
            this.rmiOnlineHelper.Click += new System.EventHandler(this.rmiOnlineHelper_Click);
            // 
            // rmiFeedback
            // 
            this.rmiFeedback.Name = "rmiFeedback";
            this.rmiFeedback.Text = "Send feedback";
            this.rmiFeedback.Click += new System.EventHandler(this.rmiFeedback_Click);
            // 
            // rmiLogFiles
            // 
            this.rmiLogFiles.Name = "rmiLogFiles";
            this.rmiLogFiles.Text = "Log files";
            this.rmiLogFiles.Click += new System.EventHandler(this.rmiLogFiles_Click);
            // 
            // rmiAbout
            // 
            this.rmiAbout.Name = "rmiAbout";
            this.rmiAbout.Text = "About...";
            this.rmiAbout.Click += new System.EventHandler(this.rmiAbout_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer.Panel2.Controls.Add(this.pvSessions);
            this.splitContainer.Size = new System.Drawing.Size(1120, 650);
            this.splitContainer.SplitterDistance = 300;
            this.splitContainer.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblAgents, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ctrAgents, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblConsoles, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ctrConsoles, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblAgents
            // 
            this.lblAgents.AutoSize = true;
            this.lblAgents.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAgents.Name = "lblAgents";
            this.lblAgents.Text = "Agents";
            // 
            // ctrAgents
            // 
            this.ctrAgents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrAgents.EmptyImage = global::Renlaza.DRAMEVAN.Console.Properties.Resources.ic_notificacion_diseable;
            this.ctrAgents.EmptyText = "No agents.";
            this.ctrAgents.Name = "ctrAgents";
            this.ctrAgents.TabIndex = 1;
            // 
            // lblConsoles
            // 
            this.lblConsoles.AutoSize = true;
            this.lblConsoles.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblConsoles.Name = "lblConsoles";
            this.lblConsoles.Text = "Consoles";
            // 
            // ctrConsoles
            // 
            this.ctrConsoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrConsoles.EmptyImage = global::Renlaza.DRAMEVAN.Console.Properties.Resources.ic_specialist_not_diseable;
            this.ctrConsoles.EmptyText = "No consoles.";
            this.ctrConsoles.Name = "ctrConsoles";
            this.ctrConsoles.TabIndex = 3;
            // 
            // pvSessions
            // 
            this.pvSessions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pvSessions.Name = "pvSessions";
            this.pvSessions.TabIndex = 0;
            this.pvSessions.ThemeName = "DefaultTheme";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pvSessions.GetChildAt(0))).ShowItemCloseButton = true;
            this.pvSessions.PageRemoved += new System.EventHandler<Telerik.WinControls.UI.RadPageViewEventArgs>(this.pvSessions_PageRemoved);
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.lblNotify);
            this.panelStatus.Controls.Add(this.lblState);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(1120, 26);
            // 
            // lblNotify
            // 
            this.lblNotify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNotify.Name = "lblNotify";
            this.lblNotify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblState
            // 
            this.lblState.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(200, 26);
            this.lblState.Text = "Online.";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1120, 700);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.radMenu1);
            this.MainMenuStrip = this.radMenu1;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DRAMEVAN";
            this.ThemeName = "DefaultTheme";
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAgents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConsoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvSessions)).EndInit();
            this.panelStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblNotify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadMenu radMenu1;
        private Telerik.WinControls.UI.RadMenuItem rmiConsole;
        private Telerik.WinControls.UI.RadMenuItem rmiChangePassword;
        private Telerik.WinControls.UI.RadMenuItem rmiSessionId;
        private Telerik.WinControls.UI.RadMenuItem rmiNotify;
        private Telerik.WinControls.UI.RadMenuSeparatorItem rmsExit;
        private Telerik.WinControls.UI.RadMenuItem rmiExit;
        private Telerik.WinControls.UI.RadMenuItem rmiHelp;
        private Telerik.WinControls.UI.RadMenuItem rmiOnlineHelper;
        private Telerik.WinControls.UI.RadMenuItem rmiFeedback;
        private Telerik.WinControls.UI.RadMenuItem rmiLogFiles;
        private Telerik.WinControls.UI.RadMenuItem rmiAbout;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadLabel lblAgents;
        private Renlaza.DRAMEVAN.Console.UI.Controls.CtrSessionList ctrAgents;
        private Telerik.WinControls.UI.RadLabel lblConsoles;
        private Renlaza.DRAMEVAN.Console.UI.Controls.CtrSessionList ctrConsoles;
        private Telerik.WinControls.UI.RadPageView pvSessions;
        private System.Windows.Forms.Panel panelStatus;
        private Telerik.WinControls.UI.RadLabel lblNotify;
        private Telerik.WinControls.UI.RadLabel lblState;
        private Renlaza.DRAMEVAN.Console.UI.Themes.DefaultTheme defaultTheme1;
    }
}
