/*
 * Opens plain TCP connections and listening sockets without any proxy handshake. If it is built
 * with direct set and a proxy host is configured, connections go to that proxy host and port
 * instead of the requested target. Connect, Listen and Accept do the socket work themselves, and
 * the Begin methods pass their arguments to BeginAsync as an object array. Listen must run before
 * Accept, because Accept uses the listener that Listen creates.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Dalratra.Net
{
    internal class ProxyNone : InternalProxyBase
    {
        /// <summary>
        /// When true and _proxyHost is non-empty, both Connect overloads dial _proxyHost:_proxyPort
        /// rather than the endpoint or host they are given.
        /// </summary>
        private readonly bool _direct;
        private Socket _listener;

        public ProxyNone(bool direct)
        {
            _direct = direct;
        }

        public void Accept()
        {
            try
            {
                // Blocks until one peer connects, then closes the listener, so each Listen yields
                // only one inbound connection.
                var s = _listener.Accept();
                SetSocket(s, false);
                _listener.Close();
            }
            catch (SocketException e)
            {
                throw new ProxySocketException(e);
            }
        }

        public override IAsyncResult BeginAccept(AsyncCallback callback, object state)
        {
            return BeginAsync(callback, state, AcceptInfo, new object[0]);
        }

        public override IAsyncResult BeginConnect(IPEndPoint endPoint, AsyncCallback callback, object state)
        {
            return BeginAsync(callback, state, ConnectEndPointInfo, new object[] { endPoint });
        }

        public override IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
        {
            return BeginAsync(callback, state, ConnectHostInfo, new object[] { serverName, serverPort });
        }

        public override IAsyncResult BeginListen(InternalProxyBase controlSocket, AsyncCallback callback, object state)
        {
            return BeginAsync(callback, state, ListenInfo, new object[] { controlSocket });
        }

        protected override void Dispose(bool disposing)
        {
            // Null unless Listen was called.
            if (_listener != null)
            {
                _listener.Close();
            }

            base.Dispose(disposing);
        }

        public void Connect(IPEndPoint endPoint)
        {
            // The address family comes from the given endpoint, even when the branch below dials
            // the proxy host by name.
            SetSocket(new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp), true);

            try
            {
                if (_direct && !string.IsNullOrEmpty(_proxyHost))
                    Socket.Connect(_proxyHost, _proxyPort);
                else Socket.Connect(endPoint);
            }
            catch (SocketException se)
            {
                throw new ProxySocketException(se, ProxySocketExceptionStatus.ConnectionFailed);
            }
            catch (Exception e)
            {
                throw new ProxySocketException(e.Message, ProxySocketExceptionStatus.ConnectionFailed, e);
            }
        }

        public void Connect(string serverName, int serverPort)
        {
            IPHostEntry entry;
            IPEndPoint endPoint;

            // Example: with direct true and a proxy host set, _proxyHost is resolved and paired
            // with _proxyPort. Otherwise serverName is resolved with serverPort. A failed lookup
            // becomes UnknownHost.
            if (!_direct || string.IsNullOrEmpty(_proxyHost))
            {
                try
                {
                    entry = Dns.GetHostEntry(serverName);
                }
                catch (Exception e)
                {
                    throw new ProxySocketException(e.Message, ProxySocketExceptionStatus.UnknownHost, e);
                }

                endPoint = ProxySocket.ToEndPoint(entry, serverPort);
            }
            else
            {
                try
                {
                    entry = Dns.GetHostEntry(_proxyHost);
                }
                catch (Exception e)
                {
                    throw new ProxySocketException(e.Message, ProxySocketExceptionStatus.UnknownHost, e);
                }

                endPoint = ProxySocket.ToEndPoint(entry, _proxyPort);
            }

            // Connect(IPEndPoint) repeats the direct check, so in proxy mode it dials the proxy by
            // name again rather than using this resolved endpoint.
            Connect(endPoint);
        }

        public IPEndPoint Listen(InternalProxyBase controlSocket)
        {
            try
            {
                // Binds on the same local address as the control connection, and returns the
                // listener's actual bound endpoint, port included.
                var local = (IPEndPoint)(controlSocket.Socket.LocalEndPoint);
                _listener = new Socket(local.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                _localRange.Bind(_listener, local.Address);
                // A backlog of 0 is used because Accept takes only a single connection.
                _listener.Listen(0);
                return (IPEndPoint)_listener.LocalEndPoint;
            }
            catch (SocketException e)
            {
                throw new ProxySocketException(e);
            }
        }
    }
}
