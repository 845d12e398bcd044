using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace Dalratra.Net
{
    /// <summary>
    /// Base of the proxy strategies a <see cref="ProxySocket"/> drives. A strategy owns the socket
    /// it opened, and its Begin methods run its own Accept, Connect and Listen methods on a pooled
    /// thread through <see cref="AsyncResultEx"/>.
    /// </summary>
    internal abstract class InternalProxyBase : IDisposable
    {
        /// <summary>
        /// The fields name the methods of <see cref="ProxyNone"/>; BeginAsync calls the method of
        /// the same name and parameters on the strategy at hand.
        /// </summary>
        public static readonly MethodInfo AcceptInfo = typeof(ProxyNone).GetMethod("Accept", Type.EmptyTypes);
        public static readonly MethodInfo ConnectHostInfo = typeof(ProxyNone).GetMethod("Connect", new Type[] { typeof(string), typeof(int) });
        public static readonly MethodInfo ConnectEndPointInfo = typeof(ProxyNone).GetMethod("Connect", new Type[] { typeof(IPEndPoint) });
        public static readonly MethodInfo ListenInfo = typeof(ProxyNone).GetMethod("Listen", new Type[] { typeof(InternalProxyBase) });

        /// <summary>
        /// The ProxySocket whose stored options each new socket receives.
        /// </summary>
        internal ProxySocket _owner;
        protected internal string _proxyHost;
        protected internal int _proxyPort;
        protected PortRange _localRange = PortRange.Any;
        private Socket _socket;

        /// <summary>
        /// Gets the socket of the connection, or null before one is opened.
        /// </summary>
        internal Socket Socket
        {
            get { return _socket; }
        }

        public virtual IAsyncResult BeginAccept(AsyncCallback callback, object state)
        {
            return BeginAsync(callback, state, AcceptInfo, new object[0]);
        }

        public virtual IAsyncResult BeginConnect(IPEndPoint endPoint, AsyncCallback callback, object state)
        {
            return BeginAsync(callback, state, ConnectEndPointInfo, new object[] { endPoint });
        }

        public virtual IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
        {
            return BeginAsync(callback, state, ConnectHostInfo, new object[] { serverName, serverPort });
        }

        public virtual IAsyncResult BeginListen(InternalProxyBase controlSocket, AsyncCallback callback, object state)
        {
            return BeginAsync(callback, state, ListenInfo, new object[] { controlSocket });
        }

        /// <summary>
        /// Ends either Connect; the exception the method threw is thrown here.
        /// </summary>
        public void EndConnect(IAsyncResult asyncResult)
        {
            var error = ((AsyncResultEx)asyncResult).Finish(this, ConnectHostInfo) as Exception;
            if (error != null)
            {
                throw error;
            }
        }

        protected IAsyncResult BeginAsync(AsyncCallback callback, object state, MethodInfo method, object[] args)
        {
            var parameters = method.GetParameters();
            var types = new Type[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                types[i] = parameters[i].ParameterType;
            }

            var result = new AsyncResultEx(this, GetType().GetMethod(method.Name, types), callback, state, args);
            result.Start();
            return result;
        }

        /// <summary>
        /// Takes socket as the connection's socket; with applyOptions the owner's stored options are
        /// set on it first (an accepted socket is already bound and takes none).
        /// </summary>
        protected void SetSocket(Socket socket, bool applyOptions)
        {
            _socket = socket;
            if (applyOptions && _owner != null)
            {
                _owner.ApplyOptions(socket);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _socket != null)
            {
                _socket.Close();
            }
        }
    }
}
