namespace Renlaza.DRAMEVAN.Console.Interfaces.Communication
{
    using Renlaza.DRAMEVAN.Common.Util;

    /// <summary>
    /// Writes the console's messages to the gateway.
    /// </summary>
    internal interface IProtocolWriter
    {
        /// <summary>
        /// ProtocolWriter keeps no connection of its own. Every call writes one message on the
        /// connection it is passed.
        /// </summary>
        void AcceptTransferService(IConnection connection, string specialistCode, string agentCode, string serviceCode);

        void DenyStartService(IConnection connection, string sessionCode, string serviceCode);

        void DenyTransferService(IConnection connection, string specialistCode, string agentCode, string serviceCode);

        /// <summary>
        /// Paging goes as "start" and "size"; direction goes as its member name.
        /// </summary>
        void RequestAgentList(IConnection connection, string searchId, string filter, string column, SortDirection direction, int startIndex, int pageSize);

        void RequestConsoleList(IConnection connection, string searchId, string filter, string column, SortDirection direction, int startIndex, int pageSize);

        void RequestGatewayVersion(IConnection connection, string version);

        void RequestInventory(IConnection connection, string sessionCode);

        void RequestSignIn(IConnection connection, string userName, string password, string applicationCode);

        void RequestSpecialistInformation(IConnection connection, string sessionCode);

        void RequestStartService(IConnection connection, string sessionCode, string serviceId, string serviceSessionId, string password);

        /// <summary>
        /// The target goes as "console" here, while the accept and deny replies name it
        /// "specialist".
        /// </summary>
        void RequestTransferService(IConnection connection, string consoleCode, string agentCode, string serviceId);

        void SendAgentChat(IConnection connection, string sessionCode, string message);

        void SendKeepAlive(IConnection connection);

        void SendSpecialistChat(IConnection connection, string sessionCode, string message);

        /// <summary>
        /// ProtocolWriter sends enable as 1 or 0.
        /// </summary>
        void SetRemoteInputState(IConnection connection, string sessionCode, bool enable);
    }
}
