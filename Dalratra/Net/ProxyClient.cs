using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Security.Permissions;

namespace Dalratra.Net
{
	[Description("Provides client connections for TCP network services through HTTP, SOCKS v4, SOCKS v4A and SOCKS v5 proxy servers.")]
	[DefaultEvent("ConnectCompleted")]
	public class ProxyClient : Component
	{
		internal static string ValidateMethods()
		{
			return EvviNor.MethodsValidator.Validate(typeof(InternalProxyBase));
		}		

        /// <summary>
		/// Occurs after a BeginConnect call has been completed.
		/// </summary>
		[Description("Occurs after a BeginConnect call has been completed.")]
		public event EventHandler<AsyncMethodCompletedEventArgs> ConnectCompleted;

		/// <summary>
		/// Occurs when a client connects to remote host completed.
		/// </summary>
		protected virtual void OnConnectCompleted(IAsyncResult asyncResult)
		{
			// With a SynchronizingObject, the event is posted through BeginInvoke, so handlers run
			// on that object's thread and the I/O thread does not wait. Without one, handlers run
			// on the thread that completed the connect.
			if (ConnectCompleted != null) 
			{
				if (_synchronizingObject != null) 
				{        
					_synchronizingObject.BeginInvoke(ConnectCompleted, new object[] { this, new AsyncMethodCompletedEventArgs(asyncResult) });
				}
				else
				{
					ConnectCompleted(this, new AsyncMethodCompletedEventArgs(asyncResult));
				}
			}
		}

		#region Constructors        

		/// <summary>
		/// ProxyClient constructor.
		/// </summary>
		/// <param name="container">
		/// An <see cref="IContainer"/> object that represents the container of this ProxyClient.
		/// </param>
		public ProxyClient(IContainer container)
			: this(AddressFamily.InterNetwork)
		{
			// The container takes ownership of this component and disposes it along with itself.
			if (container == null)
				throw new ArgumentNullException("container");

			container.Add(this);
		}            

		/// <summary>
		/// ProxyClient constructor.
		/// </summary>
		public ProxyClient()
			: this(AddressFamily.InterNetwork)
		{
		}

		/// <summary>
		/// Copies the proxy settings from a WebProxyEx; Domain is always null on this path.
		/// </summary>
		internal ProxyClient(WebProxyEx proxy)
			: this(proxy.ProxyType, proxy.HttpConnectAuthMethod, 
			proxy.Server, proxy.Port, proxy.UserName, proxy.Password, null)
		{}

		readonly Hashtable _options = new Hashtable();
		/// <summary>
		/// -1 marks "not set"; see OptionApply and ExclusiveAddressUse.
		/// </summary>
		int _exclusiveAddressUse = -1;

        /// <summary>
        /// ProxyClient constructor.
        /// </summary>
        /// <param name="family">
        /// Specifies the addressing scheme of the socket.
        /// </param>
		public ProxyClient(AddressFamily family)
		{
			// Only IPv4 and IPv6 are accepted, since the proxy protocols here run over TCP/IP.
			// This constructor defaults to no proxy, Basic authentication and proxy port 80.
			switch (family)
			{                
				case AddressFamily.InterNetwork:
				case AddressFamily.InterNetworkV6:
					_family = family;
					_proxyType = ProxyType.None;
					_authenticationMethod = ProxyHttpConnectAuthMethod.Basic;
					_proxyPort = 80;
					break;
				default:
					throw new ArgumentException("Invalid TCP Address Family.", "family");                    
			}
		}

        /// <summary>
        /// ProxyClient constructor.
        /// </summary>
        /// <param name="proxyType">
        /// Specifies the type of the proxy. This value may be of any <see cref="ProxyType"/>.
        /// </param>
        /// <param name="authenticationMethod">
        /// Specifies the authentication method to use to authenticate against the proxy with HTTP CONNECT proxies.
        /// </param>
        /// <param name="proxyHost">
        /// Specifies the host name of the proxy.
        /// </param>
        /// <param name="proxyPort">
        /// Specifies the service port of the proxy.
        /// </param>
        /// <param name="userName">
        /// Specifies the user name to authenticate against the proxy with SOCKS v5 or HTTP CONNECT proxies.
        /// </param>
        /// <param name="password">
        /// Specifies the password to authenticate against the proxy with SOCKS v5 or HTTP CONNECT proxies.
        /// </param>
        /// <param name="domain">
        /// Specifies the domain to authenticate against the proxy with NTLM HTTP CONNECT proxies.
        /// </param>
		public ProxyClient(ProxyType proxyType, ProxyHttpConnectAuthMethod authenticationMethod, string proxyHost, int proxyPort,
			string userName, string password, string domain)
            : this(AddressFamily.InterNetwork, proxyType, authenticationMethod, proxyHost, proxyPort,
			userName, password, domain)
		{ }

        /// <summary>
        /// ProxyClient constructor.
        /// </summary>
        /// <param name="family">
        /// Specifies the addressing scheme of the socket.
        /// </param>
        /// <param name="proxyType">
        /// Specifies the type of the proxy. This value may be of any <see cref="ProxyType"/>.
        /// </param>
        /// <param name="authenticationMethod">
        /// Specifies the authentication method to use to authenticate against the proxy with HTTP CONNECT proxies.
        /// </param>
        /// <param name="proxyHost">
        /// Specifies the host name of the proxy.
        /// </param>
        /// <param name="proxyPort">
        /// Specifies the service port of the proxy.
        /// </param>
        /// <param name="userName">
        /// Specifies the user name to authenticate against the proxy with SOCKS v5 or HTTP CONNECT proxies.
        /// </param>
        /// <param name="password">
        /// Specifies the password to authenticate against the proxy with SOCKS v5 or HTTP CONNECT proxies.
        /// </param>
        /// <param name="domain">
        /// Specifies the domain to authenticate against the proxy with NTLM HTTP CONNECT proxies.
        /// </param>
        /// <exception cref="ArgumentException">
        /// <paramref name="family"/> is not an IPv4 or IPv6 address family.
        /// </exception>
		public ProxyClient(AddressFamily family, ProxyType proxyType, ProxyHttpConnectAuthMethod authenticationMethod, string proxyHost, int proxyPort, string userName, string password, string domain)
		{
			switch (family)
			{
				case AddressFamily.InterNetwork:
				case AddressFamily.InterNetworkV6:
					_family = family;
					_proxyType = proxyType;
					_authenticationMethod = authenticationMethod;
					_proxyHost = proxyHost;
					_proxyPort = proxyPort;
					_userName = userName;
					_password = password;
					_domain = domain;
					break;
				default:
					throw new ArgumentException("Invalid TCP Address Family.", "family");                    
			}
		}

        /// <summary>
        /// ProxyClient constructor.
        /// </summary>
        /// <param name="hostname">
        /// Specifies the host to connect to.
        /// </param>
        /// <param name="port">
        /// Specifies the service port to connect to.
        /// </param>
        /// <param name="proxyType">
        /// Specifies the type of the proxy. This value may be of any <see cref="ProxyType"/>.
        /// </param>
        /// <param name="authenticationMethod">
        /// Specifies the authentication method to use to authenticate against the proxy with HTTP CONNECT proxies.
        /// </param>
        /// <param name="proxyHost">
        /// Specifies the host name of the proxy.
        /// </param>
        /// <param name="proxyPort">
        /// Specifies the service port of the proxy.
        /// </param>
        /// <param name="userName">
        /// Specifies the user name to authenticate against the proxy with SOCKS v5 or HTTP CONNECT proxies.
        /// </param>
        /// <param name="password">
        /// Specifies the password to authenticate against the proxy with SOCKS v5 or HTTP CONNECT proxies.
        /// </param>
        /// <param name="domain">
        /// Specifies the domain to authenticate against the proxy with NTLM HTTP CONNECT proxies.
        /// </param>
		public ProxyClient(string hostname, int port, ProxyType proxyType, ProxyHttpConnectAuthMethod authenticationMethod, string proxyHost, int proxyPort, string userName, string password, string domain)
		{
			_family = AddressFamily.InterNetwork;
			_proxyType = proxyType;
			_authenticationMethod = authenticationMethod;
			_proxyHost = proxyHost;
			_proxyPort = proxyPort;
			_userName = userName;
			_password = password;
			_domain = domain;

			// Connection settings are stored before the arguments are checked, so Connect below
			// sees them.
			if (hostname == null)
				throw new ArgumentNullException("hostname");

			// Ports are limited to 0 through 65535, the TCP port range.
			if (port < 0 || port > 65535)
				throw new ArgumentOutOfRangeException("port");

			try 
			{
				Connect(hostname, port);
			}
			catch (Exception e) 
			{ 
				// Fatal runtime exceptions pass straight through without the socket cleanup below.
				if (e is System.Threading.ThreadAbortException || e is StackOverflowException || e is OutOfMemoryException)                
					throw;
				
				// A constructor that fails to connect closes its socket so the half-built instance
				// does not keep one open.
				if (_clientProxySocket != null)
				{
					_clientProxySocket.Close();
					_clientProxySocket = null;
				}
				
				throw;
			}
		}
		#endregion Constructors

		#region Methods

        /// <summary>
        /// Begins an asynchronous request for a remote host connection. The remote host is specified by an IPAddress and a port number (Int32).
        /// </summary>
        /// <param name="address">
        /// The IPAddress of the remote host.
        /// </param>
        /// <param name="port">
        /// The port number of the remote host.
        /// </param>
        /// <param name="requestCallback">
        /// An asynchronous callback to invoke when the connection is established.
        /// </param>
        /// <param name="state">
        /// A user-defined object containing information about the connect operation. This object is passed to the beginConnectCallback delegate when the operation is complete.
        /// </param>
        /// <returns>
        /// An IAsyncResult instance that references the asynchronous operation.
        /// </returns>
        [HostProtection(SecurityAction.LinkDemand, ExternalThreading=true)]
		public IAsyncResult BeginConnect(IPAddress address, int port, AsyncCallback requestCallback, Object state) 
		{			
			// Each asynchronous connect drops any current connection and starts on a fresh socket
			// with the stored options applied.
			Disconnect();
			EnsureClientProxySocket();

			// _active is not set here; it becomes true only in EndConnect.
			return _clientProxySocket.BeginConnect(address, port, requestCallback, state);
		}

        /// <summary>
        /// Begins an asynchronous request for a remote host connection. The remote host is specified by an IPAddress and a port number (Int32).
        /// </summary>
        /// <param name="address">
        /// The IPAddress of the remote host.
        /// </param>
        /// <param name="port">
        /// The port number of the remote host.
        /// </param>
        /// <param name="state">
        /// A user-defined object containing information about the connect operation. This object is passed to the beginConnectCallback delegate when the operation is complete.
        /// </param>
        /// <returns>
        /// An IAsyncResult that references the asynchronous connection.
        /// </returns>
        [HostProtection(SecurityAction.LinkDemand, ExternalThreading = true)]
        public IAsyncResult BeginConnect(IPAddress address, int port, Object state)
		{						
			// Without a caller callback, completion is routed to OnConnectCompleted, which raises
			// ConnectCompleted.
			return BeginConnect(address, port, new AsyncCallback(OnConnectCompleted), state);
		}

        /// <summary>
        /// Begins an asynchronous request for a remote host connection. The remote host is specified by an IPAddress and a port number (Int32).
        /// </summary>
        /// <param name="address">
        /// The IPAddress of the remote host.
        /// </param>
        /// <param name="port">
        /// The port number of the remote host.
        /// </param>
        /// <returns>
        /// An IAsyncResult instance that references the asynchronous operation.
        /// </returns>
        [HostProtection(SecurityAction.LinkDemand, ExternalThreading=true)]
		public IAsyncResult BeginConnect(IPAddress address, int port) 
		{						
			return BeginConnect(address, port, new AsyncCallback(OnConnectCompleted), null);
		}

        /// <summary>
        /// Begins an asynchronous request for a remote host connection. The remote host is specified by an IPAddress and a port number (Int32).
        /// </summary>
        /// <param name="host">
        /// The name of the host to which you intend to connect.
        /// </param>
        /// <param name="port">
        /// The port number of the remote host.
        /// </param>
        /// <param name="requestCallback">
        /// An asynchronous callback to invoke when the connection is established.
        /// </param>
        /// <param name="state">
        /// A user-defined object containing information about the connect operation. This object is passed to the beginConnectCallback delegate when the operation is complete.
        /// </param>
        /// <returns>
        /// An IAsyncResult instance that references the asynchronous operation.
        /// </returns>
        [HostProtection(SecurityAction.LinkDemand, ExternalThreading = true)]
        public IAsyncResult BeginConnect(string host, int port, AsyncCallback requestCallback, Object state)
		{
			Disconnect();
			EnsureClientProxySocket();

            return _clientProxySocket.BeginConnect(host, port, requestCallback, state);
		}

        /// <summary>
        /// Begins an asynchronous request for a remote host connection. The remote host is specified by an IPAddress and a port number (Int32).
        /// </summary>
        /// <param name="host">
        /// The name of the host to which you intend to connect.
        /// </param>
        /// <param name="port">
        /// The port number of the remote host.
        /// </param>
        /// <param name="state">
        /// A user-defined object containing information about the connect operation. This object is passed to the beginConnectCallback delegate when the operation is complete.
        /// </param>
        /// <returns>
        /// An IAsyncResult instance that references the asynchronous operation.
        /// </returns>
        [HostProtection(SecurityAction.LinkDemand, ExternalThreading=true)]
        public IAsyncResult BeginConnect(string host, int port, Object state)
		{
			return BeginConnect(host, port, new AsyncCallback(OnConnectCompleted), state);			
		}

        /// <summary>
        /// Begins an asynchronous request for a remote host connection. The remote host is specified by an IPAddress and a port number (Int32).
        /// </summary>
        /// <param name="host">
        /// The name of the host to which you intend to connect.
        /// </param>
        /// <param name="port">
        /// The port number of the remote host.
        /// </param>
        /// <returns>
        /// An IAsyncResult instance that references the asynchronous operation.
        /// </returns>
        [HostProtection(SecurityAction.LinkDemand, ExternalThreading=true)]
        public IAsyncResult BeginConnect(string host, int port)
		{
			return BeginConnect(host, port, new AsyncCallback(OnConnectCompleted), null);			
		}

        /// <summary>
        /// Begins an asynchronous request for a remote host connection. The remote host is specified by an IPEndPoint
        /// </summary>
        /// <param name="remoteEndPoint">
        /// An IPEndPoint instance that represents the remote host.
        /// </param>
        /// <param name="requestCallback">
        /// An asynchronous callback to invoke when the connection is established.
        /// </param>
        /// <param name="state">
        /// A user-defined object containing information about the connect operation. This object is passed to the beginConnectCallback delegate when the operation is complete.
        /// </param>
        /// <returns>
        /// An IAsyncResult instance that references the asynchronous operation.
        /// </returns>
        [HostProtection(SecurityAction.LinkDemand, ExternalThreading=true)]
		public IAsyncResult BeginConnect(IPEndPoint remoteEndPoint, AsyncCallback requestCallback, Object state) 
		{
			Disconnect();
			EnsureClientProxySocket();

			return _clientProxySocket.BeginConnect(remoteEndPoint, requestCallback, state);
		}

        /// <summary>
        /// Begins an asynchronous request for a remote host connection. The remote host is specified by an IPEndPoint.
        /// </summary>
        /// <param name="remoteEndPoint">
        /// An IPEndPoint that represents the remote host.
        /// </param>
        /// <param name="state">
        /// A user-defined object containing information about the connect operation. This object is passed to the beginConnectCallback delegate when the operation is complete.
        /// </param>
        /// <returns>
        /// An IAsyncResult instance that references the asynchronous operation.
        /// </returns>
        [HostProtection(SecurityAction.LinkDemand, ExternalThreading=true)]
        public IAsyncResult BeginConnect(IPEndPoint remoteEndPoint, Object state)
		{						
			return BeginConnect(remoteEndPoint, new AsyncCallback(OnConnectCompleted), state);
		}

        /// <summary>
        /// Begins an asynchronous request for a remote host connection. The remote host is specified by an IPEndPoint.
        /// </summary>
        /// <param name="remoteEndPoint">
        /// An IPEndPoint that represents the remote host.
        /// </param>
        /// <returns>
        /// An IAsyncResult that references the asynchronous operation.
        /// </returns>
        [HostProtection(SecurityAction.LinkDemand, ExternalThreading=true)]
        public IAsyncResult BeginConnect(IPEndPoint remoteEndPoint) 
		{
			return BeginConnect(remoteEndPoint, new AsyncCallback(OnConnectCompleted), null);
		}        

        /// <summary>
        /// Ends a pending asynchronous connection request.
        /// </summary>
        /// <param name="asyncResult">
        /// An IAsyncResult instance that stores state information and any user defined data for this asynchronous operation.
        /// </param>
		public void EndConnect(IAsyncResult asyncResult) 
		{
			// _active is set only when EndConnect returns without throwing, so a failed connect
			// leaves the client inactive.
			_clientProxySocket.EndConnect(asyncResult);
			_active = true;
		}

        /// <summary>
        /// Closes the ProxyClient connection.
        /// </summary>
		public void Close()
		{
			Dispose(true);
		}

        /// <summary>
        /// Connects the client to a remote TCP host using the specified remote network endpoint.
        /// </summary>
        /// <param name="remoteEndPoint">
        /// An IPEndPoint that represents the host and port to connect to.
        /// </param>
        /// <exception cref="ObjectDisposedException">
        /// This ProxyClient has been closed.
        /// </exception>
        /// <exception cref="SocketException">
        /// An error occurred when attempting to connect to the remote host.
        /// </exception>
        /// <exception cref="ProxySocketException">
        /// An error occurred when attempting to connect to the remote host through proxy.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="remoteEndPoint"/> is null.
        /// </exception>
		public void Connect(IPEndPoint remoteEndPoint) 
		{
			if (_cleanedUp)
				throw new ObjectDisposedException(GetType().FullName);

			if (remoteEndPoint == null)
				throw new ArgumentNullException("remoteEndPoint");
			
			Disconnect();
			EnsureClientProxySocket();

			_clientProxySocket.Connect (remoteEndPoint);
			_active = true;
		}


        /// <summary>
        /// Connects the client to a remote TCP host using the specified IP address and port number.
        /// </summary>
        /// <param name="address">
        /// The IP address of the remote host.
        /// </param>
        /// <param name="port">
        /// The port number of the remote host.
        /// </param>
        /// <exception cref="ObjectDisposedException">
        /// This ProxyClient has been closed.
        /// </exception>
        /// <exception cref="SocketException">
        /// An error occurred when attempting to connect to the remote host.
        /// </exception>
        /// <exception cref="ProxySocketException">
        /// An error occurred when attempting to connect to the remote host through proxy.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <para><paramref name="port"/> is not between MinPort and MaxPort.</para>
        ///	</exception>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="address"/> is null.
        /// </exception>
		public void Connect(IPAddress address, int port) 
		{
			if (_cleanedUp)
				throw new ObjectDisposedException(GetType().FullName);

			if (address == null)
				throw new ArgumentNullException("address");

			if (port < 0 || port > 65535)
				throw new ArgumentOutOfRangeException("port");

			IPEndPoint remoteEndPoint = new IPEndPoint(address, port);
			Connect (remoteEndPoint);
		}

		/// <summary>
		/// Connects the client to a remote TCP host using the specified host name and port number.
		/// </summary>
		/// <param name="hostname">
		/// The name of the host to which you intend to connect.
		/// </param>
		/// <param name="port">
		/// The port number of the remote host.
		/// </param>
		/// <exception cref="ObjectDisposedException">
		/// This ProxyClient has been closed.
		/// </exception>
		/// <exception cref="SocketException">
		/// An error occurred when attempting to connect to the remote host.
		/// </exception>
		/// <exception cref="ProxySocketException">
		/// An error occurred when attempting to connect to the remote host through proxy.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <para><paramref name="port"/> is not between MinPort and MaxPort.</para>
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="hostname"/> is null.
		/// </exception>
		public void Connect(string hostname, int port) 
		{
			if (_cleanedUp)
				throw new ObjectDisposedException(GetType().FullName);

			if (hostname == null)
				throw new ArgumentNullException("hostname");

			if (port < 0 || port > 65535)
				throw new ArgumentOutOfRangeException("port");

			// Refuses a second connect while active, since this overload does not call Disconnect
			// first.
			if (_active)
				throw new SocketException((int)SocketError.IsConnected);

			// Resolves the name first, then tries each address in order until one connects. An
			// empty address list skips the loop, and the finally block then throws NotConnected.
			IPAddress[] addresses = Dns.GetHostAddresses(hostname);
			Exception exception = null;
			ProxySocket psocket6 = null;
		    ProxySocket psocket4 = null;
			try 
			{
				// With no socket yet, one candidate socket is prepared per family the OS supports.
				// The candidate that is not used is closed once a connection succeeds, or both are
				// closed in the finally block.
				if (_clientProxySocket == null) 
				{
					if (Socket.OSSupportsIPv4) 
					{
						psocket4 = new ProxySocket(_proxyType, _authenticationMethod, _proxyHost,
							_proxyPort, _userName, _password, _domain);
					}

					if (Socket.OSSupportsIPv6) 
					{
						psocket6= new ProxySocket(_proxyType, _authenticationMethod, _proxyHost,
							_proxyPort, _userName, _password, _domain);
					}                    
				}

				int i;
				for (i = 0; i < addresses.Length; ++i)
				{
					try
					{                        
						if (_clientProxySocket == null) 
						{
							// IPv4 addresses use the IPv4 candidate. Any other address falls to
							// the second candidate, and if neither branch applies, nothing is
							// connected for that address.
							if (addresses[i].AddressFamily == AddressFamily.InterNetwork && psocket4 != null) 
							{
								// The proxy handshake timeout is taken from ReceiveTimeout as it
								// stands at connect time.
								psocket4.Timeout = ReceiveTimeout;
								_clientProxySocket = psocket4;
								// The socket is assigned before OptionApply because OptionApply
								// works on _clientProxySocket.
								OptionApply();

								psocket4.Connect(addresses[i], port);
								if (psocket6 != null)
									psocket6.Close();
							}
							else if (psocket6 != null) 
							{
								psocket6.Timeout = ReceiveTimeout;
								_clientProxySocket = psocket6;

								OptionApply();
								psocket6.Connect(addresses[i], port);
								if (psocket4 != null)
									psocket4.Close();
							}

							// Family is updated to the family of the address that connected, so a
							// later retry on this socket only tries matching addresses.
							_family = addresses[i].AddressFamily;
							_active = true;
							break;
						}
						else if (addresses[i].AddressFamily == _family)
						{
							Connect(new IPEndPoint(addresses[i], port));
							_active = true;
							break;
						}
					}
					catch (Exception e) 
					{
						// Fatal runtime exceptions are rethrown at once instead of being recorded
						// as a connect failure.
						if (e is System.Threading.ThreadAbortException || e is StackOverflowException || e is OutOfMemoryException)
                            throw;

                        // A failed address is remembered and the loop moves on. Only the last
                        // failure survives and is thrown if no address connects.
                        exception = e;					
					}
				}
			}
			catch (Exception e) 
			{
				if (e is System.Threading.ThreadAbortException || e is StackOverflowException || e is OutOfMemoryException)
                    throw;

                exception = e;
			}
			finally 
			{
				// Success is judged by _active, not by the absence of an exception, so errors
				// recorded from earlier addresses are dropped once any address connects.
				if (!_active)
				{
					if (psocket6 != null)
						psocket6.Close();

					if (psocket4 != null)
						psocket4.Close ();

					// The last recorded error is rethrown. NotConnected is used only when no
					// attempt raised an error, for example when there were no addresses.
					if (exception != null)
						throw exception;

					throw new SocketException((int)SocketError.NotConnected);
				}
			}
		}

        /// <summary>
        /// Disconnects the ProxyClient from a remote host.
        /// </summary>
		public void Disconnect()
		{
			// The stream is created owning the socket, so closing the stream also closes the
			// socket. Otherwise the socket is closed directly. Either way the socket is dropped,
			// so the next connect builds a new one.
			if (_dataStream != null) 
			{
				_dataStream.Close();
				_dataStream = null;
				_clientProxySocket = null;
			}
			else if (_clientProxySocket != null) 
			{
				_clientProxySocket.Close();
				_clientProxySocket = null;
			}

			// Always cleared, even when nothing was open, so Connect(string, int) can be called
			// again.
			_active = false;
		}

        /// <summary>
        /// Releases the unmanaged resources and disposes of the managed resources used by the ProxyClient.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
		protected override void Dispose(bool disposing) 
		{
			// Cleanup runs once; later calls only reach the base Dispose.
			if (!_cleanedUp) 
			{
				// From the finalizer (disposing false), managed objects are not touched; only the
				// cleaned-up flag is set.
				if (disposing) 
				{
					IDisposable netStream = _dataStream;
					if (netStream != null) 
					{
						netStream.Dispose();
					}
					else if (_clientProxySocket != null) 
					{
						// Shutdown is attempted only on a connected socket. The finally block
						// closes and releases the socket even if Shutdown throws.
						if (_clientProxySocket.Connected)
						{
							try 
							{
								_clientProxySocket.Shutdown(SocketShutdown.Both);
							}
							finally 
							{								
								_clientProxySocket.Close();
								_clientProxySocket = null;								
							}
						}
						else
						{
							_clientProxySocket.Close();
							_clientProxySocket = null;
						}
					}
				}

				_cleanedUp = true;
			}

			base.Dispose(disposing);
		}

        /// <summary>
        /// A destructor.
        /// </summary>
		~ProxyClient()
		{
			// Finalizer path: managed objects may already be finalized, so only unmanaged cleanup
			// is requested.
			Dispose(false);
		}

        /// <summary>
        /// Returns the stream used to read and write data to the remote host.
        /// </summary>
        /// <returns>
        /// A NetworkStream instance that stores the data.
        /// </returns>
        /// <exception cref="ObjectDisposedException">
        /// This ProxyClient has been closed.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// You must call the Connect method before calling this method.
        /// </exception>
		public NetworkStream GetStream() 
		{
            if (_cleanedUp)
                throw new ObjectDisposedException(GetType().FullName);
			
			// A stream is handed out only for a socket that exists and reports Connected.
			if (_clientProxySocket == null) 
				throw new InvalidOperationException("ProxyClient is is not connected to a remote host.");

			if (!_clientProxySocket.Connected) 
				throw new InvalidOperationException("ProxyClient is is not connected to a remote host.");

			if (_dataStream == null) 
			{
				// The stream owns the socket (second argument true). It is created once and
				// reused, so every caller shares the same stream.
				_dataStream = new NetworkStream(_clientProxySocket.Socket, true);
			}

			return _dataStream;
		}

		/// <summary>
		/// Creates a socket only when none exists, applying the stored options right away so
		/// settings made before connecting reach it.
		/// </summary>
		void EnsureClientProxySocket()
		{
			if (_clientProxySocket == null)
			{
				_clientProxySocket = new ProxySocket(_proxyType, _authenticationMethod, _proxyHost,
					_proxyPort, _userName, _password, _domain);
				OptionApply();
			}
		}
		#endregion Methods

		#region Fields and Properties
        
        /// <summary>
        /// Gets or sets whether the ProxyClient is active.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected bool Active { get { return _active; } set { _active = value;} }

		bool _active;

        /// <summary>
        /// Gets the amount of data that has been received from the network and is available to be read.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Available 
		{ 
			get 
			{ 
				// With no socket, Available reports 0 instead of throwing.
				if (_clientProxySocket == null) 
					return 0;
				
				return _clientProxySocket.Available;
			} 
		}        

        /// <summary>
        /// Gets the underlying System.Net.Socket.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Socket ClientSocket
		{
			get
			{
				// ClientSocket is null until a connect or BeginConnect has created a socket.
				if (_clientProxySocket == null)
					return null;
				else
					return _clientProxySocket.Socket;
			}
		}

        internal ProxySocket CProxy { get { return _clientProxySocket; } set { _clientProxySocket = value; } }
		ProxySocket _clientProxySocket;
		NetworkStream _dataStream;
		bool _cleanedUp;

        /// <summary>
        /// Gets a value that indicates whether the ProxyClient is connected to a remote host as of the last operation.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Connected 
		{ 
			get 
			{
				// Connected reflects the socket's own state, not _active.
				if (_clientProxySocket == null) 
					return false;
				
				return _clientProxySocket.Connected;
			} 
		}

		int NumericOption(SocketOptionLevel optionLevel, SocketOptionName optionName) 
		{
			if (_clientProxySocket == null)
			{
				// Options are keyed by the integer values of level and name joined by an
				// underscore. For example, SocketOptionLevel.Socket (65535) with ReceiveTimeout
				// (4102) gives "65535_4102". The static OptionApply splits the key on '_' and
				// parses both halves back, so the two must keep this format.
				string key = (int)optionLevel + "_" + (int)optionName;
			    // Before a socket exists, an option that was never set reads as 0, not as the
			    // socket's real default.
			    return _options.ContainsKey(key) ? (int)_options[key] : 0;
			}

			return (int) _clientProxySocket.GetSocketOption(optionLevel, optionName);
		}

		object GetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName) 
		{
			if(_clientProxySocket != null)
			{			
				return _clientProxySocket.GetSocketOption(optionLevel, optionName);				
			}
			
			string key = (int)optionLevel + "_" + (int)optionName;			
			// Before a socket exists, an option that was never set returns null, so casting
			// getters such as LingerState return null here.
			return _options[key];

		}

		void SetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName, object value) 
		{
			// The value is always recorded, even when a socket exists, so a socket created later
			// by Disconnect and EnsureClientProxySocket gets the same options.
			string key = (int)optionLevel + "_" + (int)optionName;
			_options[key] = value;

			if (_clientProxySocket != null)
			{
				_clientProxySocket.SetSocketOption(optionLevel, optionName, value);
			}
		}

		/// <summary>
		/// Hands the stored options and the exclusive-address flag to the current socket and
		/// applies them. It must run after _clientProxySocket is assigned and before Connect,
		/// because some options only take effect on an unconnected socket.
		/// </summary>
		void OptionApply()
		{
			// The socket receives this Hashtable reference, not a copy. SetSocketOption writes to
			// both the table and the live socket, so the two stay in step.
			_clientProxySocket._options = _options;
			_clientProxySocket._exclusiveAddressUse = _exclusiveAddressUse;

			_clientProxySocket.OnApplyOptions();
		}

		/// <summary>
		/// Applies every stored option to a raw socket, then the exclusive-address flag. Any
		/// failure setting an option is rethrown as a ProxySocketException that names the value,
		/// level and option.
		/// </summary>
		internal static void OptionApply(Hashtable options, int exclusiveAddressUse, Socket socket)
		{			
			foreach (DictionaryEntry de in options)
			{				
				// Entries holding null are skipped, so storing null leaves the socket's own value
				// unchanged.
				if(de.Value != null)
				{
					// The key holds exactly two integer parts; any other shape fails here with a
					// parse or index exception, outside the try block.
					string[] key = ((string)de.Key).Split(new char[] {'_'});

					SocketOptionLevel optionLevel = (SocketOptionLevel) int.Parse(key[0]);
				    SocketOptionName optionName = (SocketOptionName) int.Parse(key[1]);

					try
					{
						// The value is dispatched on its runtime type so the matching
						// SetSocketOption overload is used; anything else, such as a LingerOption,
						// goes to the object overload.
						if(de.Value is int) 
						{
							int value = (int)de.Value;
							socket.SetSocketOption (optionLevel, optionName, value);
						}
						else if (de.Value is bool) 
						{
							bool value = (bool) de.Value;
							socket.SetSocketOption(optionLevel, optionName, value);
						}				
						else if (de.Value is byte[]) 
						{					
							byte[] value = (byte[]) de.Value;
                            socket.SetSocketOption (optionLevel, optionName, value);
						}
						else 
						{
							socket.SetSocketOption(optionLevel, optionName, de.Value);
						}
					}        
					catch (Exception ex)
					{
						throw new ProxySocketException(String.Format (null, "The specified value '{0}' is invalid for option level '{1}' and option name '{2}'.", 
							de.Value, optionLevel, optionName), ProxySocketExceptionStatus.SocketError, ex);
					}
				}
			}		

			// -1 means ExclusiveAddressUse was never set, and nothing is applied. The option is
			// only accepted before the socket is bound, so a bound socket is refused here instead
			// of failing later.
			if (exclusiveAddressUse != -1)
			{
				if (socket.IsBound)
				{
					throw new InvalidOperationException("Socket could not be bound.");
				}                

				socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ExclusiveAddressUse, exclusiveAddressUse);
			}
		}

        /// <summary>
        /// Gets or sets a Boolean value that specifies whether the ProxyClient allows only one client to use a port.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ExclusiveAddressUse
		{
			get
			{
				// Before a socket exists, the stored flag is read; -1 (never set) reports false.
				if (_clientProxySocket == null)
					return _exclusiveAddressUse == 1;
				else
					return _clientProxySocket.ExclusiveAddressUse;
			}
			set
			{
				if (_clientProxySocket != null)
					_clientProxySocket.ExclusiveAddressUse = value;				

				// The flag is stored as 1 or 0 so that -1 can keep meaning "never set". The value
				// is kept even when a socket exists, so a replacement socket inherits it.
				_exclusiveAddressUse = (value) ?1:0;
			}
		}

        /// <summary>
        /// Gets or sets a Boolean value that specifies whether the ProxyClient will delay closing a socket in an attempt to send all pending data.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LingerOption LingerState 
		{ 
			get 
			{
				return (LingerOption) GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger);				
			} 

			set 
			{
				SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, value);
			}
		}

        /// <summary>
        /// Gets or sets a Boolean value that specifies whether the stream Socket is using the Nagle algorithm.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool NoDelay 
		{ 
			get 
			{
				if (NumericOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay) == 0) 
				{
					return false;
				} 
				else 
				{
					return true;
				}
			}

			set 
			{
				SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, value ? 1 : 0);				
			}
		}

        /// <summary>
        /// Gets or sets the size of the receive buffer.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ReceiveBufferSize 
		{ 
			get 
			{
				return NumericOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer);				
			}

			set 
			{
				SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, value);
			}
		}

        /// <summary>
        /// Gets or sets the amount of time a ProxyClient will wait to receive data once a read operation is initiated.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ReceiveTimeout 
		{ 
			get 
			{
				return NumericOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout);
			}

			// Stored even before a socket exists; Connect(string, int) also copies this value into
			// the proxy socket's Timeout.
			set 
			{
				SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, value);				
			}
		}

        /// <summary>
        /// Gets or sets the size of the send buffer.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SendBufferSize 
		{ 
			get 
			{
				return NumericOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer);				
			}

			set 
			{
				SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, value);
			}
		}

        /// <summary>
        /// Gets or sets the amount of time a ProxyClient will wait to send data once a write operation is initiated.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SendTimeout 
		{ 
			get 
			{
				return NumericOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout);
			}

			set 
			{
				SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, value);
			}
		}        

		#region ProxySocket Related

		#region Family

        /// <summary>
        /// Gets or sets the addressing scheme that an instance of the ProxySocket class can use.
        /// </summary>
        [DefaultValue(AddressFamily.InterNetwork),
		Category("Proxy"),
		Description("Specifies the addressing scheme that an instance of the ProxySocket class can use.")]
		public AddressFamily Family  
		{ 
			get
			{
				return _family;
			}
			set
			{
				_family = value;
			}
		}

		AddressFamily _family;

		#endregion Family

		#region ProxyType

        /// <summary>
        /// Gets or sets the <see cref="ProxyType"/> associated with the ProxyClient.
        /// </summary>
        [DefaultValue(ProxyType.None),
        Description("Specifies the proxy type."),
        Category("Proxy")]
        public ProxyType ProxyType
		{ 
			get
			{
				return _proxyType;
			}
			
			set
			{
				_proxyType = value;

				// Changing the proxy type on an existing socket drops the current connection and
				// builds a new socket of the new type. The other proxy settings are just forwarded
				// to the live socket.
				if (_clientProxySocket != null)
				{ 
					Disconnect();
					EnsureClientProxySocket();
				}
			}
		}
		ProxyType _proxyType;
		#endregion ProxyType

		#region AuthenticationMethod

        /// <summary>
        /// Gets or sets the authentication method used to autheticate the ProxyClient against HTTP 1.1 CONNECT proxies.
        /// </summary>
		[Description("Specifies the authentication method."),
		Category("Proxy"),
		DefaultValue(ProxyHttpConnectAuthMethod.Basic)]
		public ProxyHttpConnectAuthMethod AuthenticationMethod 
		{ 
			get
			{
				return _authenticationMethod;
			}
			
			set
			{
				_authenticationMethod = value;

				if (_clientProxySocket != null)
				{
					_clientProxySocket.AuthenticationMethod = value;
				}
			}
		}
		ProxyHttpConnectAuthMethod _authenticationMethod;
		#endregion AuthenticationMethod

		#region ProxyHost

        /// <summary>
        /// Gets or sets the host name of the proxy.
        /// </summary>
		[Description("Specifies the hostname of the proxy server."),
		Category("Proxy"),
		DefaultValue(null)]
		public string ProxyHost 
		{ 
			get
			{
				return _proxyHost;
			}
			set
			{
				_proxyHost = value;

				if (_clientProxySocket != null)
				{
					_clientProxySocket.ProxyHost = value;
				}
			}
		}

		string _proxyHost;
		#endregion ProxyHost

		#region ProxyPort

        /// <summary>
        /// Gets or sets the service port of the proxy.
        /// </summary>
        [DefaultValue(80),
		Description("Specifies the port of the proxy server."),
		Category("Proxy")]
		public int ProxyPort
		{ 
			get
			{
				return _proxyPort;
			}
			set
			{
				_proxyPort = value;

				if (_clientProxySocket != null)
				{
					_clientProxySocket.ProxyPort = value;
				}
			}
		}
		int _proxyPort;

		#endregion ProxyPort

		#region UserName

        /// <summary>
        /// Gets or sets the user name used to authenticate the ProxyClient against SOCKS v5 or HTTP 1.1 CONNECT proxies.
        /// </summary>
		[DefaultValue(null),
		Category("Proxy"),
		Description("Specifies the user name to submit to the proxy server for authentication.")]
		public string UserName
		{ 
			get
			{
				return _userName;
			}
			set
			{
				_userName = value;

				if (_clientProxySocket != null)
				{
					_clientProxySocket.UserName = value;
				}
			}
		}
		string _userName;

		#endregion UserName

		#region Password

        /// <summary>
        /// Gets or sets the password used to authenticate the ProxySocket against SOCKS v5 or HTTP 1.1 CONNECT proxies.
        /// </summary>
		[Category("Proxy"),
        DefaultValue(null),
		Description("Specifies the password to submit to the proxy server for authentication.")]
		public string Password
		{ 
			get
			{
				return _password;
			}
			set
			{
				_password = value;

				if (_clientProxySocket != null)
				{
					_clientProxySocket.Password = value;
				}
			}
		}

		string _password;

		#endregion Password

		#region Domain

        /// <summary>
        /// Gets or sets the domain used to authenticate the ProxySocket against HTTP 1.1 CONNECT proxies.
        /// </summary>
		[Category("Proxy"), 
		DefaultValue(null),
		Description("Specifies the domain to submit to the proxy server for authentication.")]
		public string Domain
		{ 
			get
			{
				return _domain;
			}
			set
			{
				_domain = value;

				if (_clientProxySocket != null)
				{
					_clientProxySocket.Domain = value;
				}
			}
		}

		string _domain;

		#endregion Domain

		#region SynchronizingObject

        /// <summary>
        /// Gets or sets the object used to marshal the event-handler calls issued when a client connects to remote host completed.
        /// </summary>
		[Description("Specifies the object used to marshal event-handler calls when they are rised."),
		DefaultValue(null),		
		Category("Behavior")]
		public ISynchronizeInvoke SynchronizingObject
		{ 
			get
			{
				// In the designer, a missing SynchronizingObject defaults to the root component
				// when it implements ISynchronizeInvoke. That choice is then cached in the field.
				if (_synchronizingObject == null && DesignMode) 
				{
					IDesignerHost host = (System.ComponentModel.Design.IDesignerHost)GetService(typeof(System.ComponentModel.Design.IDesignerHost));
					if (host != null) 
					{
						object baseComponent = host.RootComponent;
						if ((baseComponent != null) && baseComponent is ISynchronizeInvoke) 
						{
							_synchronizingObject = (ISynchronizeInvoke) baseComponent;
						}
					}
				}

				return _synchronizingObject;
			}
			set
			{ 
				_synchronizingObject = value;
			}
		}

		ISynchronizeInvoke _synchronizingObject;

        #endregion SynchronizingObject

        #endregion ProxySocket Related

        #endregion Fields and Properties
    }
}
