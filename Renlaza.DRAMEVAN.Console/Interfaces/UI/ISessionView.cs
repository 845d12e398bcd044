namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Console.UI.Events;

    /// <summary>
    /// The main window's session tabs.
    /// </summary>
    internal interface ISessionView
    {
        /// <summary>
        /// The returned value tells whether the service request is accepted.
        /// </summary>
        bool AcceptServiceRequest(ServiceRequestEvent request);

        void NotifyChat(UserSessionItem session);

        void RequestConnection(UserSessionItem session);

        void SessionItemAction(SessionItemActionEvent e);
    }
}
