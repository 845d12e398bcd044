namespace Dalratra.Net
{
	using System.Net.Sockets;

	#region networksocket

	/// <summary>
	/// The transport under the record layer.
	/// </summary>
	internal interface INetworkSocket
	{
		void Close();

		int Receive(byte[] buffer, int offset, int count);

		void Send(byte[] buffer, int offset, int count);
	}

	#endregion

	#region securesocket

	/// <summary>
	/// A TLS/SSL connection over a connected socket: negotiate, then send and receive application data.
	/// </summary>
	internal class TlsSslSocket : INetworkSocket
	{
		#region fields

		private readonly HshkTlsSslHandshakeGen _handshake;

		private readonly Socket _socket;

		#endregion

		#region constructors

		public TlsSslSocket(Socket socket, TlsSslSecuritySettings parameters)
		{
			this._socket = socket;
			this._handshake = new HshkTlsSslHandshakeGen(this, this, parameters);
		}

		#endregion

		#region methods

		public void Close()
		{
			this._handshake.Close();
		}

		public void Negotiate()
		{
			this._handshake.Negotiate();
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			return this._handshake.Receive(buffer, offset, count);
		}

		public void Send(byte[] buffer, int offset, int count)
		{
			this._handshake.Send(buffer, offset, count);
		}

		void INetworkSocket.Close()
		{
			this._socket.Close();
		}

		int INetworkSocket.Receive(byte[] buffer, int offset, int count)
		{
			return this._socket.Receive(buffer, offset, count, SocketFlags.None);
		}

		void INetworkSocket.Send(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int sent = this._socket.Send(buffer, offset, count, SocketFlags.None);
				offset += sent;
				count -= sent;
			}
		}

		#endregion

		#region properties

		public TlsSslCipher Cipher
		{
			get { return this._handshake.Cipher; }
		}

		/// <summary>
		/// Gets the ID of the negotiated session, to resume it on another connection.
		/// </summary>
		public string SessionID
		{
			get { return this._handshake.SessionID; }
		}

		#endregion
	}

	#endregion
}
