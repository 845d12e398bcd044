namespace Dalratra.Net
{
    /// <summary>
    /// How a <see cref="ProxyClient"/> authenticates against an HTTP CONNECT proxy.
    /// </summary>
    public enum ProxyHttpConnectAuthMethod
    {
        /// <summary>
        /// User name and password in a Basic Proxy-Authorization header.
        /// </summary>
        Basic,

        /// <summary>
        /// NTLM challenge and response with domain, user name and password.
        /// </summary>
        Ntlm,

        /// <summary>
        /// No credentials are sent.
        /// </summary>
        Anonymous
    }
}
