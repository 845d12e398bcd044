namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Common.Entities;

    /// <summary>
    /// Controller of a session list view.
    /// </summary>
    internal interface ISessionListController
    {
        void OpenSession(UserSessionItem session);

        void SearchFirstPage();

        void SearchNextPage();

        void SearchPreviousPage();
    }
}
