namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
    public partial class CtrSessionList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox clearButton;
        private Telerik.WinControls.UI.RadTextBox txtSearch;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Panel panel2;
        private Telerik.WinControls.UI.RadListControl SessionListControl;
        private System.Windows.Forms.Panel panel3;
        private Renlaza.DRAMEVAN.Console.UI.Themes.ListTheme listTheme1;
        private System.Windows.Forms.Panel BottomPanel;
        private Telerik.WinControls.UI.RadLabel txtListCount;
        private Telerik.WinControls.UI.RadButton btnUpdateAgents;
        private System.Windows.Forms.PictureBox rightArrow;
        private System.Windows.Forms.PictureBox leftArrow;
        private System.Windows.Forms.Panel EmptyListControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pbSessionImage;
        private Telerik.WinControls.UI.RadLabel lbNoUsersInfo;
        private Telerik.WinControls.UI.RadPanel CentralPanel;
        private Telerik.WinControls.UI.RadContextMenu radContextMenu1;
        private Telerik.WinControls.UI.RadMenuItem tsmiOpenSession;
        private Telerik.WinControls.UI.RadMenuItem tsmiChat;
        private Telerik.WinControls.UI.RadMenuItem tsmiUsername;
        private Telerik.WinControls.UI.RadMenuItem tsmiSessionId;
        private Telerik.WinControls.UI.RadMenuItem tsmiRefreshList;
        private Telerik.WinControls.UI.RadMenuItem tsmiNameAsc;
        private Telerik.WinControls.UI.RadMenuItem tsmiNameDes;
        private Telerik.WinControls.UI.RadMenuItem tsmiIdAsc;
        private Telerik.WinControls.UI.RadMenuItem tsmiIdDes;
        private Telerik.WinControls.UI.RadContextMenuManager radContextMenuManager1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrSessionList));
            this.clearButton = new System.Windows.Forms.PictureBox();
            this.txtSearch = new Telerik.WinControls.UI.RadTextBox();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SessionListControl = new Telerik.WinControls.UI.RadListControl();
            this.EmptyListControl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbSessionImage = new System.Windows.Forms.PictureBox();
            this.lbNoUsersInfo = new Telerik.WinControls.UI.RadLabel();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.txtListCount = new Telerik.WinControls.UI.RadLabel();
            this.btnUpdateAgents = new Telerik.WinControls.UI.RadButton();
            this.rightArrow = new System.Windows.Forms.PictureBox();
            this.leftArrow = new System.Windows.Forms.PictureBox();
            this.CentralPanel = new Telerik.WinControls.UI.RadPanel();
            this.radContextMenu1 = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.tsmiOpenSession = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiChat = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiUsername = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiNameAsc = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiNameDes = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiSessionId = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiIdAsc = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiIdDes = new Telerik.WinControls.UI.RadMenuItem();
            this.tsmiRefreshList = new Telerik.WinControls.UI.RadMenuItem();
            this.radContextMenuManager1 = new Telerik.WinControls.UI.RadContextMenuManager();
            this.listTheme1 = new Renlaza.DRAMEVAN.Console.UI.Themes.ListTheme();
            ((System.ComponentModel.ISupportInitialize)this.clearButton).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSearch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnSearch).BeginInit();
            this.TopPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.SessionListControl).BeginInit();
            this.EmptyListControl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pbSessionImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lbNoUsersInfo).BeginInit();
            this.BottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtListCount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnUpdateAgents).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rightArrow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.leftArrow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.CentralPanel).BeginInit();
            this.CentralPanel.SuspendLayout();
            this.SuspendLayout();

            // clearButton
            resources.ApplyResources(this.clearButton, "clearButton");
            this.clearButton.BackColor = System.Drawing.Color.White;
            this.clearButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clearButton.Name = "clearButton";
            this.clearButton.TabStop = false;
            this.clearButton.Click += new System.EventHandler(this.tsmiRefreshList_Click);

            // txtSearch
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.MaxLength = 100;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.RootElement.AccessibleDescription = resources.GetString("txtSearch.RootElement.AccessibleDescription");
            this.txtSearch.RootElement.AccessibleName = resources.GetString("txtSearch.RootElement.AccessibleName");
            this.txtSearch.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("txtSearch.RootElement.Alignment");
            this.txtSearch.RootElement.AngleTransform = (float)resources.GetObject("txtSearch.RootElement.AngleTransform");
            this.txtSearch.RootElement.ControlBounds = new System.Drawing.Rectangle(1, 1, 86, 23);
            this.txtSearch.RootElement.FlipText = (bool)resources.GetObject("txtSearch.RootElement.FlipText");
            this.txtSearch.RootElement.KeyTip = resources.GetString("txtSearch.RootElement.KeyTip");
            this.txtSearch.RootElement.Margin = (System.Windows.Forms.Padding)resources.GetObject("txtSearch.RootElement.Margin");
            this.txtSearch.RootElement.MinSize = new System.Drawing.Size(75, 0);
            this.txtSearch.RootElement.Text = resources.GetString("txtSearch.RootElement.Text");
            this.txtSearch.RootElement.TextOrientation = (System.Windows.Forms.Orientation)resources.GetObject("txtSearch.RootElement.TextOrientation");
            this.txtSearch.RootElement.ToolTipText = resources.GetString("txtSearch.RootElement.ToolTipText");
            this.txtSearch.ThemeName = "ListTheme";
            this.txtSearch.UseCompatibleTextRendering = false;
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);

            // btnSearch
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RootElement.AccessibleDescription = resources.GetString("btnSearch.RootElement.AccessibleDescription");
            this.btnSearch.RootElement.AccessibleName = resources.GetString("btnSearch.RootElement.AccessibleName");
            this.btnSearch.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("btnSearch.RootElement.Alignment");
            this.btnSearch.RootElement.AngleTransform = (float)resources.GetObject("btnSearch.RootElement.AngleTransform");
            this.btnSearch.RootElement.ControlBounds = new System.Drawing.Rectangle(107, 0, 83, 25);
            this.btnSearch.RootElement.FlipText = (bool)resources.GetObject("btnSearch.RootElement.FlipText");
            this.btnSearch.RootElement.KeyTip = resources.GetString("btnSearch.RootElement.KeyTip");
            this.btnSearch.RootElement.Margin = (System.Windows.Forms.Padding)resources.GetObject("btnSearch.RootElement.Margin");
            this.btnSearch.RootElement.Text = resources.GetString("btnSearch.RootElement.Text");
            this.btnSearch.RootElement.TextOrientation = (System.Windows.Forms.Orientation)resources.GetObject("btnSearch.RootElement.TextOrientation");
            this.btnSearch.RootElement.ToolTipText = resources.GetString("btnSearch.RootElement.ToolTipText");
            this.btnSearch.ThemeName = "DefaultTheme";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);

            // TopPanel
            resources.ApplyResources(this.TopPanel, "TopPanel");
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.Controls.Add(this.panel3);
            this.TopPanel.ForeColor = System.Drawing.Color.Black;
            this.TopPanel.Name = "TopPanel";

            // panel3
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.DimGray;
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Name = "panel3";

            // panel2
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel2.Controls.Add(this.txtSearch);
            this.panel2.Controls.Add(this.clearButton);
            this.panel2.Name = "panel2";

            // SessionListControl
            resources.ApplyResources(this.SessionListControl, "SessionListControl");
            this.SessionListControl.BackColor = System.Drawing.Color.White;
            this.SessionListControl.Name = "SessionListControl";
            this.radContextMenuManager1.SetRadContextMenu(this.SessionListControl, this.radContextMenu1);
            this.SessionListControl.RootElement.AccessibleDescription = resources.GetString("SessionListControl.RootElement.AccessibleDescription");
            this.SessionListControl.RootElement.AccessibleName = resources.GetString("SessionListControl.RootElement.AccessibleName");
            this.SessionListControl.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("SessionListControl.RootElement.Alignment");
            this.SessionListControl.RootElement.AngleTransform = (float)resources.GetObject("SessionListControl.RootElement.AngleTransform");
            this.SessionListControl.RootElement.FlipText = (bool)resources.GetObject("SessionListControl.RootElement.FlipText");
            this.SessionListControl.RootElement.KeyTip = resources.GetString("SessionListControl.RootElement.KeyTip");
            this.SessionListControl.RootElement.Margin = (System.Windows.Forms.Padding)resources.GetObject("SessionListControl.RootElement.Margin");
            this.SessionListControl.RootElement.Text = resources.GetString("SessionListControl.RootElement.Text");
            this.SessionListControl.RootElement.TextOrientation = (System.Windows.Forms.Orientation)resources.GetObject("SessionListControl.RootElement.TextOrientation");
            this.SessionListControl.RootElement.ToolTipText = resources.GetString("SessionListControl.RootElement.ToolTipText");
            this.SessionListControl.ThemeName = "ListTheme";
            this.SessionListControl.DoubleClick += new System.EventHandler(this.radListBox_DoubleClick);

            // EmptyListControl
            resources.ApplyResources(this.EmptyListControl, "EmptyListControl");
            this.EmptyListControl.Controls.Add(this.tableLayoutPanel1);
            this.EmptyListControl.Name = "EmptyListControl";

            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.Controls.Add(this.pbSessionImage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbNoUsersInfo, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // pbSessionImage
            resources.ApplyResources(this.pbSessionImage, "pbSessionImage");
            this.pbSessionImage.Image = Renlaza.DRAMEVAN.Console.Properties.Resources.ic_notificacion_diseable;
            this.pbSessionImage.Name = "pbSessionImage";
            this.pbSessionImage.TabStop = false;

            // lbNoUsersInfo
            resources.ApplyResources(this.lbNoUsersInfo, "lbNoUsersInfo");
            this.lbNoUsersInfo.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbNoUsersInfo.Name = "lbNoUsersInfo";
            this.lbNoUsersInfo.RootElement.AccessibleDescription = resources.GetString("lbNoUsersInfo.RootElement.AccessibleDescription");
            this.lbNoUsersInfo.RootElement.AccessibleName = resources.GetString("lbNoUsersInfo.RootElement.AccessibleName");
            this.lbNoUsersInfo.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("lbNoUsersInfo.RootElement.Alignment");
            this.lbNoUsersInfo.RootElement.AngleTransform = (float)resources.GetObject("lbNoUsersInfo.RootElement.AngleTransform");
            this.lbNoUsersInfo.RootElement.FlipText = (bool)resources.GetObject("lbNoUsersInfo.RootElement.FlipText");
            this.lbNoUsersInfo.RootElement.KeyTip = resources.GetString("lbNoUsersInfo.RootElement.KeyTip");
            this.lbNoUsersInfo.RootElement.Margin = (System.Windows.Forms.Padding)resources.GetObject("lbNoUsersInfo.RootElement.Margin");
            this.lbNoUsersInfo.RootElement.Text = resources.GetString("lbNoUsersInfo.RootElement.Text");
            this.lbNoUsersInfo.RootElement.TextOrientation = (System.Windows.Forms.Orientation)resources.GetObject("lbNoUsersInfo.RootElement.TextOrientation");
            this.lbNoUsersInfo.RootElement.ToolTipText = resources.GetString("lbNoUsersInfo.RootElement.ToolTipText");

            // BottomPanel
            resources.ApplyResources(this.BottomPanel, "BottomPanel");
            this.BottomPanel.BackColor = System.Drawing.Color.White;
            this.BottomPanel.Controls.Add(this.txtListCount);
            this.BottomPanel.Controls.Add(this.btnUpdateAgents);
            this.BottomPanel.Controls.Add(this.rightArrow);
            this.BottomPanel.Controls.Add(this.leftArrow);
            this.BottomPanel.Name = "BottomPanel";

            // txtListCount
            resources.ApplyResources(this.txtListCount, "txtListCount");
            this.txtListCount.ForeColor = System.Drawing.Color.Gray;
            this.txtListCount.Name = "txtListCount";
            this.txtListCount.RootElement.AccessibleDescription = resources.GetString("txtListCount.RootElement.AccessibleDescription");
            this.txtListCount.RootElement.AccessibleName = resources.GetString("txtListCount.RootElement.AccessibleName");
            this.txtListCount.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("txtListCount.RootElement.Alignment");
            this.txtListCount.RootElement.AngleTransform = (float)resources.GetObject("txtListCount.RootElement.AngleTransform");
            this.txtListCount.RootElement.FlipText = (bool)resources.GetObject("txtListCount.RootElement.FlipText");
            this.txtListCount.RootElement.KeyTip = resources.GetString("txtListCount.RootElement.KeyTip");
            this.txtListCount.RootElement.Margin = (System.Windows.Forms.Padding)resources.GetObject("txtListCount.RootElement.Margin");
            this.txtListCount.RootElement.Text = resources.GetString("txtListCount.RootElement.Text");
            this.txtListCount.RootElement.TextOrientation = (System.Windows.Forms.Orientation)resources.GetObject("txtListCount.RootElement.TextOrientation");
            this.txtListCount.RootElement.ToolTipText = resources.GetString("txtListCount.RootElement.ToolTipText");

            // btnUpdateAgents
            resources.ApplyResources(this.btnUpdateAgents, "btnUpdateAgents");
            this.btnUpdateAgents.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateAgents.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdateAgents.Image = Renlaza.DRAMEVAN.Console.Properties.Resources.ic_actualizar;
            this.btnUpdateAgents.Name = "btnUpdateAgents";
            this.btnUpdateAgents.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("btnUpdateAgents.RootElement.Alignment");
            this.btnUpdateAgents.RootElement.AngleTransform = (float)resources.GetObject("btnUpdateAgents.RootElement.AngleTransform");
            this.btnUpdateAgents.RootElement.FlipText = (bool)resources.GetObject("btnUpdateAgents.RootElement.FlipText");
            this.btnUpdateAgents.RootElement.Margin = (System.Windows.Forms.Padding)resources.GetObject("btnUpdateAgents.RootElement.Margin");
            this.btnUpdateAgents.RootElement.TextOrientation = (System.Windows.Forms.Orientation)resources.GetObject("btnUpdateAgents.RootElement.TextOrientation");
            this.btnUpdateAgents.ThemeName = "DefaultTheme";
            this.btnUpdateAgents.Click += new System.EventHandler(this.btnUpdateAgents_Click);

            // rightArrow
            resources.ApplyResources(this.rightArrow, "rightArrow");
            this.rightArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rightArrow.Image = Renlaza.DRAMEVAN.Console.Properties.Resources.rightArrow;
            this.rightArrow.Name = "rightArrow";
            this.rightArrow.TabStop = false;
            this.rightArrow.Click += new System.EventHandler(this.rightArrow_Click);
            this.rightArrow.MouseLeave += new System.EventHandler(this.rightArrow_MouseLeave);
            this.rightArrow.MouseHover += new System.EventHandler(this.rightArrow_MouseHover);

            // leftArrow
            resources.ApplyResources(this.leftArrow, "leftArrow");
            this.leftArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.leftArrow.Image = Renlaza.DRAMEVAN.Console.Properties.Resources.leftArrow;
            this.leftArrow.Name = "leftArrow";
            this.leftArrow.TabStop = false;
            this.leftArrow.Click += new System.EventHandler(this.leftArrow_Click);
            this.leftArrow.MouseLeave += new System.EventHandler(this.leftArrow_MouseLeave);
            this.leftArrow.MouseHover += new System.EventHandler(this.leftArrow_MouseHover);

            // CentralPanel
            resources.ApplyResources(this.CentralPanel, "CentralPanel");
            this.CentralPanel.Controls.Add(this.SessionListControl);
            this.CentralPanel.Controls.Add(this.EmptyListControl);
            this.CentralPanel.Name = "CentralPanel";
            this.CentralPanel.RootElement.AccessibleDescription = resources.GetString("CentralPanel.RootElement.AccessibleDescription");
            this.CentralPanel.RootElement.AccessibleName = resources.GetString("CentralPanel.RootElement.AccessibleName");
            this.CentralPanel.RootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject("CentralPanel.RootElement.Alignment");
            this.CentralPanel.RootElement.AngleTransform = (float)resources.GetObject("CentralPanel.RootElement.AngleTransform");
            this.CentralPanel.RootElement.FlipText = (bool)resources.GetObject("CentralPanel.RootElement.FlipText");
            this.CentralPanel.RootElement.KeyTip = resources.GetString("CentralPanel.RootElement.KeyTip");
            this.CentralPanel.RootElement.Margin = (System.Windows.Forms.Padding)resources.GetObject("CentralPanel.RootElement.Margin");
            this.CentralPanel.RootElement.Text = resources.GetString("CentralPanel.RootElement.Text");
            this.CentralPanel.RootElement.TextOrientation = (System.Windows.Forms.Orientation)resources.GetObject("CentralPanel.RootElement.TextOrientation");
            this.CentralPanel.RootElement.ToolTipText = resources.GetString("CentralPanel.RootElement.ToolTipText");

            // radContextMenu1
            this.radContextMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tsmiOpenSession, this.tsmiChat, this.tsmiUsername, this.tsmiSessionId, this.tsmiRefreshList });
            this.radContextMenu1.ThemeName = "DefaultTheme";
            this.radContextMenu1.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);

            // tsmiOpenSession
            resources.ApplyResources(this.tsmiOpenSession, "tsmiOpenSession");
            this.tsmiOpenSession.Name = "tsmiOpenSession";
            this.tsmiOpenSession.Visibility = Telerik.WinControls.ElementVisibility.Visible;

            // tsmiChat
            resources.ApplyResources(this.tsmiChat, "tsmiChat");
            this.tsmiChat.Name = "tsmiChat";
            this.tsmiChat.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.tsmiChat.Click += new System.EventHandler(this.tsmiChat_Click);

            // tsmiUsername
            resources.ApplyResources(this.tsmiUsername, "tsmiUsername");
            this.tsmiUsername.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tsmiNameAsc, this.tsmiNameDes });
            this.tsmiUsername.Name = "tsmiUsername";
            this.tsmiUsername.Visibility = Telerik.WinControls.ElementVisibility.Visible;

            // tsmiNameAsc
            resources.ApplyResources(this.tsmiNameAsc, "tsmiNameAsc");
            this.tsmiNameAsc.Name = "tsmiNameAsc";
            this.tsmiNameAsc.Visibility = Telerik.WinControls.ElementVisibility.Visible;

            // tsmiNameDes
            resources.ApplyResources(this.tsmiNameDes, "tsmiNameDes");
            this.tsmiNameDes.Name = "tsmiNameDes";
            this.tsmiNameDes.Visibility = Telerik.WinControls.ElementVisibility.Visible;

            // tsmiSessionId
            resources.ApplyResources(this.tsmiSessionId, "tsmiSessionId");
            this.tsmiSessionId.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tsmiIdAsc, this.tsmiIdDes });
            this.tsmiSessionId.Name = "tsmiSessionId";
            this.tsmiSessionId.Visibility = Telerik.WinControls.ElementVisibility.Visible;

            // tsmiIdAsc
            resources.ApplyResources(this.tsmiIdAsc, "tsmiIdAsc");
            this.tsmiIdAsc.Name = "tsmiIdAsc";
            this.tsmiIdAsc.Visibility = Telerik.WinControls.ElementVisibility.Visible;

            // tsmiIdDes
            resources.ApplyResources(this.tsmiIdDes, "tsmiIdDes");
            this.tsmiIdDes.Name = "tsmiIdDes";
            this.tsmiIdDes.Visibility = Telerik.WinControls.ElementVisibility.Visible;

            // tsmiRefreshList
            resources.ApplyResources(this.tsmiRefreshList, "tsmiRefreshList");
            this.tsmiRefreshList.Name = "tsmiRefreshList";
            this.tsmiRefreshList.Visibility = Telerik.WinControls.ElementVisibility.Visible;

            // CtrSessionList
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.CentralPanel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.TopPanel);
            this.Name = "CtrSessionList";
            this.Load += new System.EventHandler(this.CtrSessionList_Load);
            ((System.ComponentModel.ISupportInitialize)this.clearButton).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSearch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnSearch).EndInit();
            this.TopPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.SessionListControl).EndInit();
            this.EmptyListControl.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pbSessionImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lbNoUsersInfo).EndInit();
            this.BottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.txtListCount).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnUpdateAgents).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rightArrow).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.leftArrow).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.CentralPanel).EndInit();
            this.CentralPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
