namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Common.Entities;
    using Renlaza.DRAMEVAN.Common.Util;

    /// <summary>
    /// Tells the operator that sessions came or went and that a transfer was accepted.
    /// </summary>
    internal interface INotificationView
    {
        void NotifySessionOffline(UserSessionItem session);

        void NotifySessionOnline(UserSessionItem session);

        void NotifyTransferAccept(string specialistCode, string agentCode, ServiceType service);
    }
}
