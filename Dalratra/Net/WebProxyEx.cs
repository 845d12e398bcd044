namespace Dalratra.Net
{
    /// <summary>
    /// Proxy settings, with the proxy type, that a <see cref="ProxyClient"/> can be built from.
    /// </summary>
    internal class WebProxyEx
    {
        public WebProxyEx(ProxyType proxyType, ProxyHttpConnectAuthMethod httpConnectAuthMethod, string server, int port, string userName, string password)
        {
            ProxyType = proxyType;
            HttpConnectAuthMethod = httpConnectAuthMethod;
            Server = server;
            Port = port;
            UserName = userName;
            Password = password;
        }

        public ProxyType ProxyType { get; }

        public ProxyHttpConnectAuthMethod HttpConnectAuthMethod { get; }

        public string Server { get; }

        public int Port { get; }

        public string UserName { get; }

        public string Password { get; }
    }
}
