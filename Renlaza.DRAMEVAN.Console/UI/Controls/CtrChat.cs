/*
 * Displays a chat conversation in a read-only rich text box and forwards the operator's typed
 * messages to a ChatController. Incoming messages and errors arrive through ReceiveMessage and
 * ShowError, and both run through InvokeAction before appending. Local sends go through
 * SendMessage, which calls the controller and then echoes the text itself. Every display path ends
 * in AppendText, which builds a styled paragraph and inserts it into the document that
 * CtrChat_Load creates. The State setter gates the input panel, and Controller must be assigned
 * before the operator sends anything.
 */
using System;
using System.Windows.Forms;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Events;
using Renlaza.DRAMEVAN.Console.UI.Util;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.UI.Themes;
using Telerik.WinControls.RichTextBox;
using Telerik.WinControls.RichTextBox.Model;
using Telerik.WinControls.RichTextBox.Layout;
using Telerik.WinControls.RichTextBox.Model.Styles;
using Renlaza.DRAMEVAN.Console.Properties;
using System.Drawing;

using SessionInfo = Renlaza.DRAMEVAN.Common.Entities.UserSessionItem;


namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
    /// <summary>
    /// Chat panel that shows a conversation and sends the operator's messages through Controller.
    /// Each message is one paragraph with three lines: timestamp, speaker label and text.
    /// </summary>
    internal class CtrChat : UserControl, IChatView
    {

        /// <summary>
        /// For example, setting State to CurrentState.Online enables plChatbox, so MessageTextBox
        /// and btnSend accept input. Any other value disables both, because they sit inside that
        /// panel.
        /// </summary>
        public CurrentState State
        {
            // Write-only. The input panel is enabled only while the peer is
            // CurrentState.Online; every other state disables it.
            set => plChatbox.Enabled = value == CurrentState.Online;

        }

        /// <summary>
        /// Assigned from outside. CtrChat_Load calls its Load only when it is set, but SendMessage
        /// calls SendChat with no null check.
        /// </summary>
        internal ChatController Controller { get; set; }

        private SessionInfo Receiver { get; set; }

        private SessionInfo Sender { get; set; }

        #region " Methods "

        public CtrChat()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it wins over any back colour the resources apply
            // to the control itself.
            BackColor = StyleTemplate.BackColor;
        }

        /// <summary>
        /// The speaker name is taken from info.Session only for received messages. Sent messages
        /// always use the YouSay label.
        /// </summary>
        public void ReceiveMessage(ChatMessageEvent info)
        {
            this.InvokeAction(() =>
            {
                // Anything that is not Received, Sent included, is shown as the operator's own
                // line under the YouSay label.
                if (info.Message.MessageType == MessageTypeCode.Received)
                    AddReceiverText(info.Session.Name, info.Message.Text, info.Message.Date);
                else
                    AddSenderText(info.Message.Text, info.Message.Date);
            });
        }

        public void ShowError(ChatErrorEvent e)
        {
            this.InvokeAction(() =>
            {
                // Errors go through the same AppendText path, so an error alone is enough to hide
                // the empty-state panel.
                AddErrorMessage(e.ErrorCode);
            });
        }

        #endregion

        #region " Events "

        #region " Button "
        private void btnSend_Click(object sender, EventArgs e)
        {
            SendMessage();
        }

        #endregion

        #region " Control "

        private void CtrChat_Load(object sender, EventArgs e)
        {
            // A fresh document replaces whatever the box held. It is attached before
            // Controller.Load runs, so any message appended during that call lands in this
            // document.
            RadDocument document = new RadDocument();
            // Zero paragraph spacing, zero page margins and single line spacing keep the message
            // lines packed together.
            document.ParagraphDefaultSpacingBefore = 0;

            document.PageViewMargin = new SizeF(0, 0);
            document.LineSpacing = 1;

            chatConversationBox.Document = document;

            // With no controller attached, the document is still set up but Controller.Load is
            // skipped.
            if (Controller != null)
                Controller.Load();
        }

        private void CtrChat_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyCode ignores modifiers, so Shift+Return also sends instead of inserting a newline.
        /// </summary>
        private void MessageTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers a send, and it is kept from the multiline box; other keys
            // pass through to it.
            if (e.KeyCode == Keys.Return)
            {
                SendMessage();
                // Set after SendMessage, which has already cleared a sent message. It stops the
                // Return keystroke from adding a newline to the multiline box.
                e.SuppressKeyPress = true;
            }
        }

        #endregion

        #endregion

        #region " Private Methods "

        public void SetFocus()
        {
            // Moves keyboard focus to the input box.
            MessageTextBox.Focus();
        }

        private void AddErrorMessage(ErrorCodes errorCode)
        {
            // Uses the current time and the enum name of the code. The label shows "DRAMEVAN" in
            // message style, not a speaker colour.
            AppendText(DateTime.Now, "DRAMEVAN", errorCode.ToString(), RadMessageStyle);
        }

        private void AddReceiverText(string name, string text, DateTime date)
        {
            AppendText(date, name, text, RadReceiverStyle);
        }

        private void AddSenderText(string text, DateTime date)
        {
            AppendText(date, Renlaza.DRAMEVAN.Console.Properties.Messages.YouSay, text, RadSenderStyle);
        }

        /// <summary>
        /// Builds one paragraph of three styled spans separated by line-break spans and inserts it
        /// into the document. For example, the date is drawn in grey 8 pt, the label in the given
        /// speaker style and the text in the 9 pt message style.
        /// </summary>
        private void AppendText(DateTime date, string user, string text, StyleDefinition userStyle)
        {
            // Formatted with the current culture's default date and time pattern.
            Span dateSpan = new Span(date.ToString());
            dateSpan.Style = RadDateStyle;

            // user fills the placeholder in the ChatSay resource string, so the label's wording
            // comes from resources.
            Span userSpan = new Span(string.Format(Renlaza.DRAMEVAN.Console.Properties.Messages.ChatSay, user));
            userSpan.Style = userStyle;

            Span textSpan = new Span(text);
            textSpan.Style = RadMessageStyle;

            Paragraph paragraph = new Paragraph();
            paragraph.Inlines.Add(dateSpan);
            // The breaks are spans inside one paragraph, not new paragraphs, so each message stays
            // a single block for the AddBefore below.
            paragraph.Inlines.Add(new Span(FormattingSymbolLayoutBox.LINE_BREAK));
            paragraph.Inlines.Add(userSpan);
            paragraph.Inlines.Add(new Span(FormattingSymbolLayoutBox.LINE_BREAK));
            paragraph.Inlines.Add(textSpan);
            // Both speakers are left-aligned. Only the label style tells them apart.
            paragraph.TextAlignment = RadTextAlignment.Left;

            Section section = chatConversationBox.Document.Sections.First;
            // The new paragraph goes before the last block, so that block stays last and messages
            // appear in arrival order. This needs a first section with at least one block.
            section.Blocks.AddBefore(section.Blocks.Last, paragraph);
            // Moves the caret to the end so it sits after the newest message.
            chatConversationBox.Document.CaretPosition.MoveToLastPositionInDocument();

            // The first message swaps the empty-state panel for the conversation box. Nothing here
            // switches them back.
            chatConversationBox.Visible = true;

            EmptyListControl.Visible = false;
        }

        private void SendMessage()
        {
            string text = MessageTextBox.Text;

            // Whitespace-only input never reaches the controller.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The message is typed Sent here. ReceiveMessage would show any such message under
                // YouSay as well.
                MessageInfo message = new MessageInfo()
                {
                    MessageType = MessageTypeCode.Sent,
                    Text = text,
                    Date = DateTime.Now
                };

                // Controller must be set before sending, unlike Load, which tolerates null. If
                // SendChat throws, nothing is echoed and the typed text stays.
                Controller.SendChat(message);
                // The local echo reuses the same Date object as the sent message, so both carry
                // the same timestamp.
                AddSenderText(message.Text, message.Date);
                // Clears the box only after a send. Empty or whitespace-only input is neither sent
                // nor cleared.
                MessageTextBox.Lines = null;
            }

        }

        #endregion

        #region " ChatStyles "

        /// <summary>
        /// Each style is built on first use and then shared by every span that uses it. Sizes are
        /// in points: 8 for dates, 9 for text and 10 for speaker names.
        /// </summary>
        private StyleDefinition radDateStyle;
        /// <summary>
        /// Created on first read and cached in radDateStyle. PointToDip(8) converts points to
        /// device-independent pixels: 8 × 96 / 72 ≈ 10.67.
        /// </summary>
        private StyleDefinition RadDateStyle
        {
            get
            {
                if (radDateStyle == null)
                {
                    radDateStyle = new StyleDefinition();
                    radDateStyle.SetPropertyValue(Span.FontFamilyProperty, "Segoe UI");
                    radDateStyle.SetPropertyValue(Span.FontSizeProperty, Unit.PointToDip(8));
                    radDateStyle.SetPropertyValue(Span.ForeColorProperty, Color.FromArgb(179, 179, 179));
                    radDateStyle.SetPropertyValue(Span.FontStyleProperty, TextStyle.Normal);
                }

                return radDateStyle;
            }
        }

        private StyleDefinition radMessageStyle;
        /// <summary>
        /// 9 pt becomes 12 DIP. The grey value 102 is darker than the date's 179, so the text
        /// stands out over its timestamp.
        /// </summary>
        private StyleDefinition RadMessageStyle
        {
            get
            {
                if (radMessageStyle == null)
                {
                    radMessageStyle = new StyleDefinition();
                    radMessageStyle.SetPropertyValue(Span.FontFamilyProperty, "Segoe UI");
                    radMessageStyle.SetPropertyValue(Span.FontSizeProperty, Unit.PointToDip(9));
                    radMessageStyle.SetPropertyValue(Span.ForeColorProperty, Color.FromArgb(102, 102, 102));
                    radMessageStyle.SetPropertyValue(Span.FontStyleProperty, TextStyle.Normal);
                }

                return radMessageStyle;
            }
        }

        private StyleDefinition radReceiverStyle;
        /// <summary>
        /// The same 10 pt size as the sender style. Only the foreground colour RGB(0, 187, 214)
        /// marks the peer's label.
        /// </summary>
        private StyleDefinition RadReceiverStyle
        {
            get
            {
                if (radReceiverStyle == null)
                {
                    radReceiverStyle = new StyleDefinition();
                    radReceiverStyle.SetPropertyValue(Span.FontFamilyProperty, "Segoe UI");
                    radReceiverStyle.SetPropertyValue(Span.FontSizeProperty, Unit.PointToDip(10));
                    radReceiverStyle.SetPropertyValue(Span.ForeColorProperty, Color.FromArgb(0, 187, 214));
                    radReceiverStyle.SetPropertyValue(Span.FontStyleProperty, TextStyle.Normal);
                }

                return radReceiverStyle;
            }
        }

        private StyleDefinition radSenderStyle;
        /// <summary>
        /// RGB(255, 187, 77) marks the operator's own label. Error lines use the message style
        /// instead of this one.
        /// </summary>
        private StyleDefinition RadSenderStyle
        {
            get
            {
                if (radSenderStyle == null)
                {
                    radSenderStyle = new StyleDefinition();
                    radSenderStyle.SetPropertyValue(Span.FontFamilyProperty, "Segoe UI");
                    radSenderStyle.SetPropertyValue(Span.FontSizeProperty, Unit.PointToDip(10));
                    radSenderStyle.SetPropertyValue(Span.ForeColorProperty, Color.FromArgb(255, 187, 77));
                    radSenderStyle.SetPropertyValue(Span.FontStyleProperty, TextStyle.Normal);
                }

                return radSenderStyle;
            }
        }
        #endregion

        #region " Designer "

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it
        /// unless something else fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ListTheme listTheme1;
        private Telerik.WinControls.RichTextBox.RadRichTextBox chatConversationBox;
        private Telerik.WinControls.UI.RadTextBox MessageTextBox;
        private Telerik.WinControls.UI.RadButton btnSend;
        private Telerik.WinControls.UI.RadPanel plChatbox;
        private System.Windows.Forms.Panel EmptyListControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pbSessionImage;
        private Telerik.WinControls.UI.RadLabel lbNoUsersInfo;
        private Telerik.WinControls.UI.RadPanel radPanel1;

        /// <summary>
        /// Standard pattern: the container is disposed only on an explicit dispose, and the base
        /// class always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and takes their layout and text from the resource file.
        /// radPanel1 hosts the conversation box, the empty-state panel and the input panel. The
        /// empty-state panel shows an icon and a label until AppendText hides it. This method also
        /// wires the Load, VisibleChanged, KeyDown and Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrChat));
            this.chatConversationBox = new Telerik.WinControls.RichTextBox.RadRichTextBox();
            this.MessageTextBox = new Telerik.WinControls.UI.RadTextBox();
            this.btnSend = new Telerik.WinControls.UI.RadButton();
            this.plChatbox = new Telerik.WinControls.UI.RadPanel();
            this.EmptyListControl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbSessionImage = new System.Windows.Forms.PictureBox();
            this.lbNoUsersInfo = new Telerik.WinControls.UI.RadLabel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.listTheme1 = new ListTheme();
            ((System.ComponentModel.ISupportInitialize)(this.chatConversationBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessageTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plChatbox)).BeginInit();
            this.plChatbox.SuspendLayout();
            this.EmptyListControl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSessionImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbNoUsersInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chatConversationBox
            // 
            this.chatConversationBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.chatConversationBox, "chatConversationBox");
            this.chatConversationBox.HyperlinkToolTipFormatString = null;
            this.chatConversationBox.IsReadOnly = true;
            this.chatConversationBox.Name = "chatConversationBox";
            this.chatConversationBox.RootElement.AccessibleDescription = resources.GetString("chatConversationBox.RootElement.AccessibleDescription");
            this.chatConversationBox.RootElement.AccessibleName = resources.GetString("chatConversationBox.RootElement.AccessibleName");
            this.chatConversationBox.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("chatConversationBox.RootElement.Alignment")));
            this.chatConversationBox.RootElement.AngleTransform = ((float)(resources.GetObject("chatConversationBox.RootElement.AngleTransform")));
            this.chatConversationBox.RootElement.FlipText = ((bool)(resources.GetObject("chatConversationBox.RootElement.FlipText")));
            this.chatConversationBox.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("chatConversationBox.RootElement.Margin")));
            this.chatConversationBox.RootElement.Text = resources.GetString("chatConversationBox.RootElement.Text");
            this.chatConversationBox.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("chatConversationBox.RootElement.TextOrientation")));
            this.chatConversationBox.ThemeName = "DefaultTheme";
            // 
            // MessageTextBox
            // 
            resources.ApplyResources(this.MessageTextBox, "MessageTextBox");
            this.MessageTextBox.BackColor = System.Drawing.Color.Transparent;
            this.MessageTextBox.Multiline = true;
            this.MessageTextBox.Name = "MessageTextBox";
            this.MessageTextBox.RootElement.AccessibleDescription = resources.GetString("MessageTextBox.RootElement.AccessibleDescription");
            this.MessageTextBox.RootElement.AccessibleName = resources.GetString("MessageTextBox.RootElement.AccessibleName");
            this.MessageTextBox.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MessageTextBox.RootElement.Alignment")));
            this.MessageTextBox.RootElement.AngleTransform = ((float)(resources.GetObject("MessageTextBox.RootElement.AngleTransform")));
            this.MessageTextBox.RootElement.ControlBounds = new System.Drawing.Rectangle(5, 5, 163, 62);
            this.MessageTextBox.RootElement.FlipText = ((bool)(resources.GetObject("MessageTextBox.RootElement.FlipText")));
            this.MessageTextBox.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MessageTextBox.RootElement.Margin")));
            this.MessageTextBox.RootElement.Text = resources.GetString("MessageTextBox.RootElement.Text");
            this.MessageTextBox.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MessageTextBox.RootElement.TextOrientation")));
            this.MessageTextBox.ThemeName = "DefaultTheme";
            this.MessageTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageTextBox_KeyDown);
            // 
            // btnSend
            // 
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.RootElement.AccessibleDescription = resources.GetString("btnSend.RootElement.AccessibleDescription");
            this.btnSend.RootElement.AccessibleName = resources.GetString("btnSend.RootElement.AccessibleName");
            this.btnSend.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSend.RootElement.Alignment")));
            this.btnSend.RootElement.AngleTransform = ((float)(resources.GetObject("btnSend.RootElement.AngleTransform")));
            this.btnSend.RootElement.FlipText = ((bool)(resources.GetObject("btnSend.RootElement.FlipText")));
            this.btnSend.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnSend.RootElement.Margin")));
            this.btnSend.RootElement.Text = resources.GetString("btnSend.RootElement.Text");
            this.btnSend.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnSend.RootElement.TextOrientation")));
            this.btnSend.ThemeName = "DefaultTheme";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // plChatbox
            // 
            this.plChatbox.BackColor = System.Drawing.Color.White;
            this.plChatbox.Controls.Add(this.MessageTextBox);
            this.plChatbox.Controls.Add(this.btnSend);
            resources.ApplyResources(this.plChatbox, "plChatbox");
            this.plChatbox.Name = "plChatbox";
            this.plChatbox.RootElement.AccessibleDescription = resources.GetString("plChatbox.RootElement.AccessibleDescription");
            this.plChatbox.RootElement.AccessibleName = resources.GetString("plChatbox.RootElement.AccessibleName");
            this.plChatbox.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("plChatbox.RootElement.Alignment")));
            this.plChatbox.RootElement.AngleTransform = ((float)(resources.GetObject("plChatbox.RootElement.AngleTransform")));
            this.plChatbox.RootElement.FlipText = ((bool)(resources.GetObject("plChatbox.RootElement.FlipText")));
            this.plChatbox.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("plChatbox.RootElement.Margin")));
            this.plChatbox.RootElement.Text = resources.GetString("plChatbox.RootElement.Text");
            this.plChatbox.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("plChatbox.RootElement.TextOrientation")));
            this.plChatbox.ThemeName = "DefaultTheme";
            // 
            // EmptyListControl
            // 
            this.EmptyListControl.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.EmptyListControl, "EmptyListControl");
            this.EmptyListControl.Name = "EmptyListControl";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pbSessionImage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbNoUsersInfo, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pbSessionImage
            // 
            resources.ApplyResources(this.pbSessionImage, "pbSessionImage");
            this.pbSessionImage.Image = global::Renlaza.DRAMEVAN.Console.Properties.Resources.ic_diseable_chat;
            this.pbSessionImage.Name = "pbSessionImage";
            this.pbSessionImage.TabStop = false;
            // 
            // lbNoUsersInfo
            // 
            resources.ApplyResources(this.lbNoUsersInfo, "lbNoUsersInfo");
            this.lbNoUsersInfo.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbNoUsersInfo.Name = "lbNoUsersInfo";
            this.lbNoUsersInfo.RootElement.AccessibleDescription = resources.GetString("lbNoUsersInfo.RootElement.AccessibleDescription");
            this.lbNoUsersInfo.RootElement.AccessibleName = resources.GetString("lbNoUsersInfo.RootElement.AccessibleName");
            this.lbNoUsersInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNoUsersInfo.RootElement.Alignment")));
            this.lbNoUsersInfo.RootElement.AngleTransform = ((float)(resources.GetObject("lbNoUsersInfo.RootElement.AngleTransform")));
            this.lbNoUsersInfo.RootElement.FlipText = ((bool)(resources.GetObject("lbNoUsersInfo.RootElement.FlipText")));
            this.lbNoUsersInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lbNoUsersInfo.RootElement.Margin")));
            this.lbNoUsersInfo.RootElement.Text = resources.GetString("lbNoUsersInfo.RootElement.Text");
            this.lbNoUsersInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lbNoUsersInfo.RootElement.TextOrientation")));
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.Color.White;
            this.radPanel1.Controls.Add(this.chatConversationBox);
            this.radPanel1.Controls.Add(this.EmptyListControl);
            this.radPanel1.Controls.Add(this.plChatbox);
            resources.ApplyResources(this.radPanel1, "radPanel1");
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.RootElement.AccessibleDescription = resources.GetString("radPanel1.RootElement.AccessibleDescription");
            this.radPanel1.RootElement.AccessibleName = resources.GetString("radPanel1.RootElement.AccessibleName");
            this.radPanel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel1.RootElement.Alignment")));
            this.radPanel1.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel1.RootElement.AngleTransform")));
            this.radPanel1.RootElement.FlipText = ((bool)(resources.GetObject("radPanel1.RootElement.FlipText")));
            this.radPanel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel1.RootElement.Margin")));
            this.radPanel1.RootElement.Text = resources.GetString("radPanel1.RootElement.Text");
            this.radPanel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel1.RootElement.TextOrientation")));
            this.radPanel1.ThemeName = "DefaultTheme";
            // 
            // CtrChat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel1);
            this.Name = "CtrChat";
            this.Load += new System.EventHandler(this.CtrChat_Load);
            this.VisibleChanged += new System.EventHandler(this.CtrChat_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.chatConversationBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessageTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plChatbox)).EndInit();
            this.plChatbox.ResumeLayout(false);
            this.EmptyListControl.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSessionImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbNoUsersInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
