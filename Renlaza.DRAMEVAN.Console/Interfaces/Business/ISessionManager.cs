namespace Renlaza.DRAMEVAN.Console.Interfaces.Business
{
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Common.Util;

    /// <summary>
    /// The console's session with the gateway, as the controllers use it.
    /// </summary>
    internal interface ISessionManager
    {
        /// <summary>
        /// Sign-in, the version request, keep-alive and the replies that accept or deny a transfer
        /// are not part of this interface; the controllers work through these calls only.
        /// </summary>
        void EnableInput(string sessionCode, bool enable);

        void GetAgentList(string searchId, string filter, string column, SortDirection direction, int startIndex, int pageSize);

        void GetConsoleList(string searchId, string filter, string column, SortDirection direction, int startIndex, int pageSize);

        void GetInventory(string sessionCode);

        void GetSpecialistInformation(string sessionCode);

        void SendChat(UserSessionItem session, string message);

        void StartService(ServiceType service, string sessionCode, string serviceSessionId, string password);

        void TransferService(ServiceType service, UserSessionItem agent, UserSessionItem console);
    }
}
