using System;
using System.Collections.Generic;
using System.Linq;
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Events;
using Xunit;

namespace Renlaza.Tests.Console
{
    /// <summary>
    /// Reads DefaultPageSize from the stored configuration, so it must not run while
    /// ConfigurationManagerTests rewrites it.
    /// </summary>
    [Collection("Settings")]
    public class SessionListControllerTests
    {
        /// <summary>
        /// Minimal double of ISessionListView: the project's CtrSessionList is not in the build yet.
        /// </summary>
        private class ListView : ISessionListView
        {
            public readonly List<string> Codes = new List<string>();
            public string Count;

            public SearchFilter Filter { get; } = new SearchFilter { Column = "who", Search = "" };

            public bool InProgress { get; set; }

            public void AddItem(UserSessionItem session) { this.Codes.Add(session.Code); }

            public void ClearItems() { this.Codes.Clear(); }

            public void RemoveItem(string sessionCode) { this.Codes.Remove(sessionCode); }

            public void UpdateCount(int currentPage, int totalPages) { this.Count = currentPage + " of " + totalPages; }
        }

        /// <summary>
        /// The controller receives its replies on the channel named after its type, so the fake
        /// answers are sent there.
        /// </summary>
        private static readonly string Channel = typeof(AgentsController).FullName;

        private static void Answer(int first, int size, int count)
        {
            // Builds codes "A{first}" to "A{first+size-1}". Example: pageSize 20 and count 41 give
            // pages of 20, 20 and 1, so "1 of 3".
            var page = Enumerable.Range(first, size).Select(i => new UserSessionItem { Code = "A" + i }).ToList();
            EventAggregator.Instance.Send(new SessionListUpdated
            {
                Result = new SearchResult<UserSessionItem> { Count = count, Total = count + 5, Page = page }
            }, Channel);
        }

        private static void Search(Action search)
        {
            // No gateway connection in a test: the page moves, then the request itself fails.
            try { search(); } catch (NullReferenceException) { }
        }

        private static void Change(string code, CurrentState state)
        {
            EventAggregator.Instance.Send(new SessionItemChanged { Session = new UserSessionItem { Code = code }, State = state }, Channel);
        }

        [Fact]
        public void PagesThroughResultsAndFollowsLiveChanges()
        {
            // Taken from the configuration so the paging arithmetic follows whatever size is
            // stored.
            var pageSize = ConsoleFactory.Instance.Configuration.DefaultPageSize;
            var view = new ListView();
            var controller = new AgentsController(view);

            Search(controller.SearchFirstPage);
            // InProgress is set when the search starts and cleared only when the answer arrives.
            Assert.True(view.InProgress);
            Answer(0, pageSize, 2 * pageSize + 1);
            Assert.Equal("1 of 3", view.Count);
            Assert.False(view.InProgress);

            Search(controller.SearchNextPage);
            Answer(pageSize, pageSize, 2 * pageSize + 1);
            Assert.Equal("2 of 3", view.Count);
            // Page 2 of 3 is shown; a session that comes online is added only while the last page
            // is shown.
            Change("new", CurrentState.Online);
            Assert.DoesNotContain("new", view.Codes);

            Search(controller.SearchNextPage);
            Answer(2 * pageSize, 1, 2 * pageSize + 1);
            Assert.Equal("3 of 3", view.Count);
            // Asking for a page past the last one must not start a search, so InProgress stays
            // false.
            Search(controller.SearchNextPage);
            Assert.False(view.InProgress);

            Change("new", CurrentState.Online);
            // A repeated Online for the same code must not add it twice.
            Change("new", CurrentState.Online);
            // The last page's single item comes first; the live session is appended after it.
            Assert.Equal(new[] { "A" + 2 * pageSize, "new" }, view.Codes);
            Change("A" + 2 * pageSize, CurrentState.Offline);
            Assert.Equal(new[] { "new" }, view.Codes);

            Search(controller.SearchPreviousPage);
            Answer(pageSize, pageSize, 2 * pageSize + 1);
            Assert.Equal("2 of 3", view.Count);
            // The aggregator holds subscribers weakly, so without this the controller could be
            // collected mid-test and stop receiving answers.
            GC.KeepAlive(controller);
        }
    }
}
