namespace Dalratra.Net
{
    /// <summary>
    /// The reason a <see cref="ProxySocketException"/> was thrown.
    /// </summary>
    public enum ProxySocketExceptionStatus
    {
        /// <summary>
        /// A socket call or a socket option failed.
        /// </summary>
        SocketError,

        /// <summary>
        /// The remote host or the proxy could not be reached, or the proxy refused the connection.
        /// </summary>
        ConnectionFailed,

        /// <summary>
        /// A host name could not be resolved.
        /// </summary>
        UnknownHost
    }
}
