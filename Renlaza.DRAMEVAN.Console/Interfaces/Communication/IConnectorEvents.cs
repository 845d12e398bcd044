namespace Renlaza.DRAMEVAN.Console.Interfaces.Communication
{
    using System;

    /// <summary>
    /// Receives the outcome of a connector's connect.
    /// </summary>
    internal interface IConnectorEvents
    {
        void OnConnectionConnect(IConnection connection);

        void OnConnectionError(Exception ex);
    }
}
