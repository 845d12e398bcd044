namespace Dalratra.Net
{
    /// <summary>
    /// The kind of proxy a <see cref="ProxyClient"/> connects through.
    /// </summary>
    public enum ProxyType
    {
        /// <summary>
        /// No proxy: the client connects to the remote host itself.
        /// </summary>
        None,

        /// <summary>
        /// An HTTP 1.1 proxy that opens a tunnel on CONNECT.
        /// </summary>
        HTTP
    }
}
