namespace Renlaza.DRAMEVAN.Console.Interfaces.Communication
{
    /// <summary>
    /// Reads the gateway's messages from the bytes a connection receives.
    /// </summary>
    internal interface IProtocolReader
    {
        /// <summary>
        /// Handles the first count bytes of buffer, read from connection.
        /// </summary>
        void ProcessMessage(IConnection connection, byte[] buffer, int count);

        void OnSessionDisconnected(IConnection connection);
    }
}
