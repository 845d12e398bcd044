namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Renlaza.DRAMEVAN.Common.Entities;
    using Properties;
    using Interfaces.UI;
    using Telerik.WinControls.Enumerations;
    using Telerik.WinControls.UI;
    using Util;

    /// <summary>
    /// user control of the session list
    /// </summary>
    public partial class CtrSessionList : UserControl, ISessionListView
    {
        /// <summary>
        /// the session list filter
        /// </summary>
        public SearchFilter filter;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrSessionList"/> class.
        /// </summary>
        public CtrSessionList()
        {
            this.InitializeComponent();

            // Sets the initial clear button state from whatever text the designer resources
            // applied.
            this.ClearButtonVisible();
            // ItemFont is applied to every item created in BindItem.
            this.ItemFont = new System.Drawing.Font(new System.Drawing.FontFamily("Segoe UI"), 9.25F, System.Drawing.FontStyle.Regular);
            this.DescriptionFont = new System.Drawing.Font(new System.Drawing.FontFamily("Microsoft Sans Serif"), 8.25F, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Gets the empty image.
        /// </summary>
        /// <value>The empty image.</value>
        public System.Drawing.Image EmptyImage
        {
            get
            {
                return this.pbSessionImage.Image;
            }

            set
            {
                this.pbSessionImage.Image = value;
            }
        }

        /// <summary>
        /// Gets/sets the message displaye when the list is empty
        /// </summary>
        [Localizable(true)]
        public string EmptyText
        {
            get { return this.lbNoUsersInfo.Text; }
            set { this.lbNoUsersInfo.Text = value; }
        }

        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        /// <value>The controller.</value>
        internal Interfaces.UI.ISessionListController Controller { get; set; }

        /// <summary>
        /// Gets or sets the current.
        /// </summary>
        /// <value>The current.</value>
        private int Current { get; set; }

        /// <summary>
        /// Font used for description session item
        /// </summary>
        private System.Drawing.Font DescriptionFont { get; set; }

        /// <summary>
        /// Font used for item session list
        /// </summary>
        private System.Drawing.Font ItemFont { get; set; }

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        /// <value>The total.</value>
        private int Total { get; set; }

        /// <summary>
        /// Gets the filter.
        /// </summary>
        /// <value>The filter.</value>
        public SearchFilter Filter
        {
            get
            {
                // Created on first read with session id ascending and then kept. SetFilter and
                // SearchStartPage change this same instance, so later page requests see the last
                // sort and search text.
                SearchFilter result = this.filter ?? new SearchFilter() { Column = "sessionid", Direction = Common.Util.SortDirection.Ascending };
                this.filter = result;
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the in progress.
        /// </summary>
        /// <value><c>true</c> if [in progress]; otherwise, <c>false</c>.</value>
        public bool InProgress
        {
            set
            {
                // Only refresh and the search button are disabled. The arrows, the sort items and
                // the Return key in the search box can still start requests while a search runs.
                this.InvokeAction(() =>
                {
                    this.tsmiRefreshList.Enabled = !value;
                    this.btnSearch.Enabled = !value;
                });
            }
        }

        /// <summary>
        /// Adds the item.
        /// </summary>
        /// <param name="session">The session.</param>
        public void AddItem(UserSessionItem session)
        {
            this.InvokeAction(() =>
            {
                // Items are found by Tag, which BindItem sets to session.Code. If several items
                // share a code, only the first is touched.
                var activeSession = this.SessionListControl.Items.Where(x => (string)x.Tag == session.Code).FirstOrDefault();

                if (activeSession != null)
                {
                    // A session already in the list is re-enabled rather than added twice. The
                    // item keeps its old text and image, and the method returns before
                    // BackgroundVisible runs.
                    activeSession.Enabled = true;
                    return;
                }

                this.SessionListControl.Items.Add(this.BindItem(session));
                this.BackgroundVisible();
            });
        }

        /// <summary>
        /// Clears the items.
        /// </summary>
        public void ClearItems()
        {
            this.InvokeAction(() =>
            {
                // Panel visibility is not recomputed here. It changes on the next UpdateCount or
                // AddItem.
                this.SessionListControl.Items.Clear();
            });
        }

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="sessionCode">The session code.</param>
        public void RemoveItem(string sessionCode)
        {
            this.InvokeAction(() =>
            {
                var activeSession = this.SessionListControl.Items.Where(x => (string)x.Tag == sessionCode).FirstOrDefault();

                if (activeSession != null)
                {
                    // The item is disabled, not removed, so AddItem can re-enable it later. It
                    // stays in the list until ClearItems runs. An unknown code does nothing.
                    activeSession.Enabled = false;
                }
            });
        }

        /// <summary>
        /// Updates the count.
        /// </summary>
        /// <param name="currentPage">The current page.</param>
        /// <param name="totalPages">The total pages.</param>
        public void UpdateCount(int currentPage, int totalPages)
        {
            this.InvokeAction(() =>
            {
                // Stored before UpdateCount, because the count label, the empty-state check and
                // the arrow hover images all read Current and Total.
                this.Total = totalPages;
                this.Current = currentPage;

                this.UpdateCount();
            });
        }

        /// <summary>
        /// Adds the context menu events.
        /// </summary>
        private void AddContextMenuEvents()
        {
            this.tsmiOpenSession.Click += new System.EventHandler(this.tsmiOpenSession_Click);
            this.tsmiUsername.Click += new System.EventHandler(this.tsmiUsername_Click);
            this.tsmiSessionId.Click += new System.EventHandler(this.tsmiSessionId_Click);
            this.tsmiRefreshList.Click += new System.EventHandler(this.tsmiRefreshList_Click);
            this.tsmiNameAsc.Click += new System.EventHandler(this.tsmiNameAsc_Click);
            this.tsmiNameDes.Click += new System.EventHandler(this.tsmiNameDes_Click);
            this.tsmiIdAsc.Click += new System.EventHandler(this.tsmiIdAsc_Click);
            this.tsmiIdDes.Click += new System.EventHandler(this.tsmiIdDes_Click);
        }

        /// <summary>
        /// Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.SearchStartPage();
        }

        /// <summary>
        /// Search start page from agents
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnUpdateAgents_Click(object sender, EventArgs e)
        {
            this.SearchStartPage();
        }

        /// <summary>
        /// Clears the button visible.
        /// </summary>
        private void ClearButtonVisible()
        {
            if (this.txtSearch.Text.Length > 0)
            {
                this.clearButton.Visible = true;
            }
            else
            {
                this.clearButton.Visible = false;
            }
        }

        /// <summary>
        /// Filter context menu according to context
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Open session is hidden when nothing is selected. The column, sort and refresh items
            // always stay visible.
            this.tsmiOpenSession.Visibility = this.SessionListControl.SelectedItem != null ? Telerik.WinControls.ElementVisibility.Visible : Telerik.WinControls.ElementVisibility.Hidden;
        }

        /// <summary>
        /// Handles the Load event of the CtrSessionList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CtrSessionList_Load(object sender, EventArgs e)
        {
            // Menu handlers are attached here, not in InitializeComponent. Running this twice
            // would fire every sort and refresh handler twice per click.
            this.AddContextMenuEvents();
            this.SearchStartPage();
        }

        /// <summary>
        /// Handles the Click event of the leftArrow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void leftArrow_Click(object sender, EventArgs e)
        {
            // The image is refreshed from the page shown before the request. Current only changes
            // when UpdateCount runs.
            this.leftArrowHover();
            this.SearchPreviousPage();
        }

        /// <summary>
        /// Handles the MouseHover event of the leftArrow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void leftArrow_MouseHover(object sender, EventArgs e)
        {
            this.leftArrowHover();
        }

        /// <summary>
        /// Handles the MouseLeave event of the leftArrow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void leftArrow_MouseLeave(object sender, EventArgs e)
        {
            this.leftArrow.Image = Resources.leftArrow;
        }

        /// <summary>
        /// Lefts the arrow hover.
        /// </summary>
        private void leftArrowHover()
        {
            // The hover look and hand cursor appear only when there is a previous page. With
            // Current 1, the plain arrow stays.
            if (this.Current > 1)
            {
                this.leftArrow.Image = Resources.leftArrowHover;
                this.leftArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                this.leftArrow.Image = Resources.leftArrow;
                this.leftArrow.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the radListBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void radListBox_DoubleClick(object sender, EventArgs e)
        {
            this.ShowSession();
        }

        /// <summary>
        /// Handles the Click event of the rightArrow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rightArrow_Click(object sender, EventArgs e)
        {
            this.rightArrowHover();
            this.SearchNextPage();
        }

        /// <summary>
        /// Handles the MouseHover event of the rightArrow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rightArrow_MouseHover(object sender, EventArgs e)
        {
            this.rightArrowHover();
        }

        /// <summary>
        /// Handles the MouseLeave event of the rightArrow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rightArrow_MouseLeave(object sender, EventArgs e)
        {
            this.rightArrow.Image = Resources.rightArrow;
        }

        /// <summary>
        /// Rights the arrow hover.
        /// </summary>
        private void rightArrowHover()
        {
            // The hover look and hand cursor appear only when there is a next page. With Current 3
            // and Total 3, the plain arrow stays.
            if (this.Current < this.Total)
            {
                this.rightArrow.Image = Resources.rightArrowHover;
                this.rightArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                this.rightArrow.Image = Resources.rightArrow;
                this.rightArrow.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Sets the filter.
        /// </summary>
        /// <param name="nameSelected">if set to <c>true</c> [name selected].</param>
        /// <param name="ascOrder">if set to <c>true</c> [asc order].</param>
        private void SetFilter(bool nameSelected, bool ascOrder)
        {
            // Keeps the menu checks matching Filter: one column item and one direction item under
            // it are On. For example, SetFilter(true, false) turns on Username and NameDes, sets
            // Column "who" and sets Descending.
            this.tsmiUsername.ToggleState = this.ToggleStateValue(nameSelected);
            this.tsmiNameAsc.ToggleState = this.ToggleStateValue(nameSelected && ascOrder);
            this.tsmiNameDes.ToggleState = this.ToggleStateValue(nameSelected && !ascOrder);
            this.tsmiSessionId.ToggleState = this.ToggleStateValue(!nameSelected);
            this.tsmiIdAsc.ToggleState = this.ToggleStateValue(!nameSelected && ascOrder);
            this.tsmiIdDes.ToggleState = this.ToggleStateValue(!nameSelected && !ascOrder);

            // Column only ever takes "who" for user name or "sessionid" for session id.
            this.Filter.Column = nameSelected ? "who" : "sessionid";

            this.Filter.Direction = ascOrder ? Common.Util.SortDirection.Ascending : Common.Util.SortDirection.Descending;
        }

        /// <summary>
        /// Toggles the state value.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        /// <returns>The toggle state value</returns>
        private Telerik.WinControls.Enumerations.ToggleState ToggleStateValue(bool value)
        {
            return value ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;
        }

        /// <summary>
        /// Handles the Click event of the tsmiChat control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmiChat_Click(object sender, EventArgs e)
        {
            this.ShowSession();
        }

        /// <summary>
        /// Handles the Click event of the tsmiIdAsc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmiIdAsc_Click(object sender, EventArgs e)
        {
            this.SetFilter(false, true);
            this.SearchStartPage();
        }

        /// <summary>
        /// Handles the Click event of the tsmiIdDes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmiIdDes_Click(object sender, EventArgs e)
        {
            this.SetFilter(false, false);
            this.SearchStartPage();
        }

        /// <summary>
        /// Handles the Click event of the tsmiNameAsc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmiNameAsc_Click(object sender, EventArgs e)
        {
            this.SetFilter(true, true);
            this.SearchStartPage();
        }

        /// <summary>
        /// Handles the Click event of the tsmiNameDes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmiNameDes_Click(object sender, EventArgs e)
        {
            this.SetFilter(true, false);
            this.SearchStartPage();
        }

        /// <summary>
        /// Handles the Click event of the tsmiOpenSession control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmiOpenSession_Click(object sender, EventArgs e)
        {
            this.ShowSession();
        }

        /// <summary>
        /// Handles the Click event of the tsmiRefreshList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmiRefreshList_Click(object sender, EventArgs e)
        {
            // Designer wiring also routes clearButton here, so the clear button clears the text,
            // resets the list filter and reloads the first page.
            this.txtSearch.Text = null;
            // Hides the clear button now that the text is empty. Setting Text here does not raise
            // KeyUp, which otherwise keeps the button in sync.
            this.ClearButtonVisible();
            this.SearchStartPage();
        }

        /// <summary>
        /// Handles the Click event of the tsmiSessionId control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmiSessionId_Click(object sender, EventArgs e)
        {
            // Choosing the column item itself always selects ascending order.
            this.SetFilter(false, true);
            this.SearchStartPage();
        }

        /// <summary>
        /// Handles the Click event of the tsmiUsername control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmiUsername_Click(object sender, EventArgs e)
        {
            // Choosing the column item itself always selects ascending order.
            this.SetFilter(true, true);
            this.SearchStartPage();
        }

        /// <summary>
        /// Handles the KeyUp event of the TxtSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release drops the list's own text filter, and it comes back only when
            // Return starts a search with non-empty text. Typing without pressing Return shows the
            // current page unfiltered.
            this.SessionListControl.Filter = null;
            this.ClearButtonVisible();
            if (e.KeyCode == Keys.Return)
            {
                this.SearchStartPage();
            }
        }

        /// <summary>
        /// Sets the focus.
        /// </summary>
        public void SetFocus()
        {
            this.txtSearch.Select();
        }

        /// <summary>
        /// Backgrounds the visible.
        /// </summary>
        private void BackgroundVisible()
        {
            // The list shows if the server reported any page or the list holds any item. For
            // example, Total 0 with no items shows the empty-state panel instead.
            var visible = this.Total > 0 || this.SessionListControl.Items.Count > 0;

            this.SessionListControl.Visible = visible;
            this.EmptyListControl.Visible = !visible;
        }

        /// <summary>
        /// Binds the session.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <returns>The list item bound to the session</returns>
        private RadListDataItem BindItem(UserSessionItem session)
        {
            // Tag carries session.Code for lookups in AddItem and RemoveItem. Height 60 leaves
            // room for the two-line markup of name and code. The image is chosen by
            // SoftClientCode.
            return new Telerik.WinControls.UI.RadListDataItem
            {
                Value = session,
                Text = string.Format("<html><b><span>&nbsp;&nbsp;&nbsp;{0}</span></b><br><i><span>&nbsp;&nbsp;&nbsp;{1}</span>", session.Name, session.Code),
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Font = this.ItemFont,
                Tag = session.Code,
                Height = 60,
                Image = SessionResources.GetSessionImage(session.SoftClientCode, false)
            };
        }

        /// <summary>
        /// Filters the method.
        /// </summary>
        /// <param name="itemToFilter">The item to filter.</param>
        /// <returns>True when the item text contains the search text, otherwise false</returns>
        private bool FilterMethod(RadListDataItem itemToFilter)
        {
            // Matches against the item's Text, which holds the HTML markup built in BindItem, not
            // only the name and code. The match ignores case and uses the invariant culture. Empty
            // search text never gets here, because SearchStartPage sets this filter only when the
            // text is non-empty.
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(itemToFilter.Text, this.txtSearch.Text, CompareOptions.IgnoreCase) >= 0;
        }

        /// <summary>
        /// Searches the next page.
        /// </summary>
        private void SearchNextPage()
        {
            // Paging limits are not checked here, so clicking an arrow always asks the controller.
            this.Controller.SearchNextPage();
        }

        /// <summary>
        /// Searches the previous page.
        /// </summary>
        private void SearchPreviousPage()
        {
            this.Controller.SearchPreviousPage();
        }

        /// <summary>
        /// Search start page from agents
        /// </summary>
        private void SearchStartPage()
        {
            // The list's text filter is applied before the server search, so items added for the
            // new results are filtered as they arrive.
            if (!string.IsNullOrEmpty(this.txtSearch.Text))
            {
                this.SessionListControl.Filter = this.FilterMethod;
            }

            // Before Controller is assigned, for example on an early Load, no search is sent and
            // Filter.Search is left unchanged.
            if (this.Controller != null)
            {
                // The search text is copied into the filter just before the first page is
                // requested, so next and previous page requests reuse it.
                this.Filter.Search = this.txtSearch.Text;
                this.Controller.SearchFirstPage();
            }
        }

        /// <summary>
        /// Shows the session.
        /// </summary>
        private void ShowSession()
        {
            // Double-click and the menu item both come here, and with nothing selected nothing
            // opens.
            if (this.SessionListControl.SelectedItem != null)
            {
                // SelectedValue holds the UserSessionItem that BindItem stored as the item's
                // Value.
                this.Controller.OpenSession((UserSessionItem)this.SessionListControl.SelectedValue);
            }
        }

        /// <summary>
        /// Updates the count.
        /// </summary>
        private void UpdateCount()
        {
            // Current and Total are passed to the format in that order, and the empty-state
            // visibility is refreshed with them.
            this.txtListCount.Text = string.Format(Messages.SessionListCount, this.Current, this.Total);
            this.BackgroundVisible();
        }
    }
}
