namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Common.Entities;

    /// <summary>
    /// Paged list of agents or consoles.
    /// </summary>
    internal interface ISessionListView
    {
        SearchFilter Filter { get; }

        bool InProgress { set; }

        void AddItem(UserSessionItem session);

        void ClearItems();

        /// <summary>
        /// Removal is by session code, while AddItem takes the whole item.
        /// </summary>
        void RemoveItem(string sessionCode);

        void UpdateCount(int currentPage, int totalPages);
    }
}
