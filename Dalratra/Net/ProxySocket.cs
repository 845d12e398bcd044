using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;

namespace Dalratra.Net
{
    /// <summary>
    /// The socket a <see cref="ProxyClient"/> drives. It hands the connection to the strategy its
    /// <see cref="ProxyType"/> picks, and keeps the proxy settings and the client's socket options.
    /// </summary>
    internal class ProxySocket
    {
        /// <summary>
        /// The client's option table (shared, not copied) and exclusive-address flag; see
        /// ProxyClient.OptionApply.
        /// </summary>
        internal Hashtable _options = new Hashtable();
        internal int _exclusiveAddressUse = -1;
        private readonly InternalProxyBase _proxy;

        public ProxySocket(ProxyType proxyType, ProxyHttpConnectAuthMethod authenticationMethod, string proxyHost, int proxyPort, string userName, string password, string domain)
        {
            switch (proxyType)
            {
                case ProxyType.None:
                    _proxy = new ProxyNone(false);
                    break;
                case ProxyType.HTTP:
                    _proxy = new ProxyHttpConnect();
                    break;
                default:
                    throw new ArgumentException("Invalid proxy type.", "proxyType");
            }

            _proxy._owner = this;
            ProxyHost = proxyHost;
            ProxyPort = proxyPort;
            AuthenticationMethod = authenticationMethod;
            UserName = userName;
            Password = password;
            Domain = domain;
        }

        public ProxyHttpConnectAuthMethod AuthenticationMethod { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }

        /// <summary>
        /// Gets or sets the time in milliseconds the proxy handshake waits for each answer; 0 keeps
        /// the socket's ReceiveTimeout.
        /// </summary>
        public int Timeout { get; set; }

        public string ProxyHost
        {
            set { _proxy._proxyHost = value; }
        }

        public int ProxyPort
        {
            set { _proxy._proxyPort = value; }
        }

        public Socket Socket
        {
            get { return _proxy.Socket; }
        }

        public bool Connected
        {
            get { return Socket != null && Socket.Connected; }
        }

        public int Available
        {
            get { return Socket == null ? 0 : Socket.Available; }
        }

        public bool ExclusiveAddressUse
        {
            get { return Socket != null ? Socket.ExclusiveAddressUse : _exclusiveAddressUse == 1; }
            set
            {
                _exclusiveAddressUse = value ? 1 : 0;
                if (Socket != null)
                {
                    Socket.ExclusiveAddressUse = value;
                }
            }
        }

        /// <summary>
        /// Applies the stored options to the current socket, if one is open.
        /// </summary>
        internal void OnApplyOptions()
        {
            if (Socket != null)
            {
                ApplyOptions(Socket);
            }
        }

        internal void ApplyOptions(Socket socket)
        {
            ProxyClient.OptionApply(_options, _exclusiveAddressUse, socket);
        }

        /// <summary>
        /// Returns the first IPv4 address of entry, else its first address, with port.
        /// </summary>
        public static IPEndPoint ToEndPoint(IPHostEntry entry, int port)
        {
            foreach (var address in entry.AddressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return new IPEndPoint(address, port);
                }
            }

            return new IPEndPoint(entry.AddressList[0], port);
        }

        public void Connect(IPEndPoint remoteEndPoint)
        {
            _proxy.EndConnect(_proxy.BeginConnect(remoteEndPoint, null, null));
        }

        public void Connect(IPAddress address, int port)
        {
            Connect(new IPEndPoint(address, port));
        }

        public IAsyncResult BeginConnect(IPAddress address, int port, AsyncCallback callback, object state)
        {
            return _proxy.BeginConnect(new IPEndPoint(address, port), callback, state);
        }

        /// <summary>
        /// The host name goes to the strategy as it is, so an HTTP proxy resolves it.
        /// </summary>
        public IAsyncResult BeginConnect(string host, int port, AsyncCallback callback, object state)
        {
            return _proxy.BeginConnect(host, port, callback, state);
        }

        public IAsyncResult BeginConnect(IPEndPoint remoteEndPoint, AsyncCallback callback, object state)
        {
            return _proxy.BeginConnect(remoteEndPoint, callback, state);
        }

        public void EndConnect(IAsyncResult asyncResult)
        {
            _proxy.EndConnect(asyncResult);
        }

        public object GetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName)
        {
            if (Socket == null)
            {
                return _options[(int)optionLevel + "_" + (int)optionName];
            }

            return Socket.GetSocketOption(optionLevel, optionName);
        }

        /// <summary>
        /// Before a socket is open the value waits in the shared option table, which ProxyClient has
        /// already updated.
        /// </summary>
        public void SetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName, object value)
        {
            if (Socket != null)
            {
                ProxyClient.OptionApply(new Hashtable { { (int)optionLevel + "_" + (int)optionName, value } }, -1, Socket);
            }
        }

        public void Shutdown(SocketShutdown how)
        {
            Socket.Shutdown(how);
        }

        public void Close()
        {
            _proxy.Dispose();
        }
    }
}
