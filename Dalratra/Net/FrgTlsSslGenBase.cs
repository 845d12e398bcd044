namespace Dalratra.Net
{
	using System;
	using System.IO;

	#region recordlayer

	/// <summary>
	/// The record layer under the handshake: it frames and protects the queued messages for the network socket,
	/// and reads records from it, handing handshake messages and alerts to the derived class.
	/// </summary>
	internal abstract class FrgTlsSslGenBase
	{
		#region fields

		/// <summary>
		/// Whether an empty record goes before application data (CBC on TLS 1.0 or lower).
		/// </summary>
		protected bool _insertEmptyFragments;

		private const int MaxFragment = 16384;

		private bool _closed;

		private byte[] _data = new byte[0];

		private int _dataOffset;

		private readonly MemoryStream _handshake = new MemoryStream();

		private bool _negotiating;

		private readonly TlsSslSecuritySettings _parameters;

		private readonly MemoryStream _queue = new MemoryStream();

		private SecureConnState _readState = SecureConnState.Null;

		private bool _secure;

		private readonly INetworkSocket _socket;

		private SecureConnState _writeState = SecureConnState.Null;

		#endregion

		#region constructors

		protected FrgTlsSslGenBase(TlsSslSocket owner, INetworkSocket socket, TlsSslSecuritySettings parameters)
		{
			this._socket = socket;
			this._parameters = parameters;
		}

		#endregion

		#region methods

		/// <summary>
		/// Sends close_notify and closes the network socket.
		/// </summary>
		public void Close()
		{
			if (!this._closed) {
				this.Alert(FrgAltLevel.Warning, FrgAltDescription.CloseNotify, true);
			}
			else
			{
				this._socket.Close();
			}
		}

		/// <summary>
		/// Runs the handshake until the connection is secure.
		/// </summary>
		public void Negotiate()
		{
			try
			{
				this.BeginHandshake();

				while (this._negotiating)
				{
					this.ReadRecord();
				}
			}
			catch (SecureSocketException e)
			{
				this.Fail(e);
				throw;
			}
		}

		/// <summary>
		/// Reads application data; 0 when the connection is closed.
		/// </summary>
		public int Receive(byte[] buffer, int offset, int count)
		{
			try
			{
				while (this._dataOffset == this._data.Length && !this._closed)
				{
					this.ReadRecord();
				}
			}
			catch (SecureSocketException e)
			{
				this.Fail(e);
				throw;
			}

			int length = Math.Min(count, this._data.Length - this._dataOffset);
			Array.Copy(this._data, this._dataOffset, buffer, offset, length);
			this._dataOffset += length;
			return length;
		}

		/// <summary>
		/// Sends application data.
		/// </summary>
		public void Send(byte[] buffer, int offset, int count)
		{
			if (!this._secure || this._closed) {
				throw new InvalidOperationException("The connection is not secure.");
			}

			if (this._insertEmptyFragments) {
				this.Enqueue(CommContType.ApplicationData, buffer, offset, 0);
			}

			this.Enqueue(CommContType.ApplicationData, buffer, offset, count);
			this.SendQueue();
		}

		protected abstract void BeginHandshake();

		protected abstract void OnAlertReceived(byte[] buffer, int offset, int count);

		protected abstract void OnHandshakeReceived(byte[] buffer, int offset, int count);

		/// <summary>
		/// Sends an alert; a fatal alert or close_notify ends the connection, and close also closes the socket.
		/// </summary>
		protected void Alert(FrgAltLevel level, FrgAltDescription description, bool close)
		{
			this.Enqueue(CommContType.Alert, new byte[] { (byte)level, (byte)description }, 0, 2);
			this.SendQueue();

			if (level == FrgAltLevel.Fatal || description == FrgAltDescription.CloseNotify) {
				this._closed = true;
			}

			if (close) {
				this._socket.Close();
			}
		}

		/// <summary>
		/// Queues records of the content, protected by the write state; a ChangeCipherSpec puts the pending write
		/// state in force.
		/// </summary>
		protected void Enqueue(CommContType type, byte[] buffer, int offset, int count)
		{
			do
			{
				int length = Math.Min(count, MaxFragment);
				byte[] fragment = this._writeState.Process(type, buffer, offset, length);
				int version = this._writeState == SecureConnState.Null ? this.HighestVersion() : (int)this._writeState.Protocol;

				this._queue.WriteByte((byte)type);
				this._queue.WriteByte((byte)(version >> 8));
				this._queue.WriteByte((byte)version);
				this._queue.WriteByte((byte)(fragment.Length >> 8));
				this._queue.WriteByte((byte)fragment.Length);
				this._queue.Write(fragment, 0, fragment.Length);

				offset += length;
				count -= length;
			}
			while (count > 0);

			if (type == CommContType.ChangeCipherSpec) {
				this._writeState = this.PendingWriteState;
				this.PendingWriteState = null;
			}
		}

		/// <summary>
		/// Sends the queued records.
		/// </summary>
		protected void SendQueue()
		{
			if (this._queue.Length > 0) {
				this._socket.Send(this._queue.GetBuffer(), 0, (int)this._queue.Length);
				this._queue.SetLength(0);
			}
		}

		/// <summary>
		/// Marks the handshake finished: application data may flow.
		/// </summary>
		protected void SetSecureState()
		{
			this._negotiating = false;
			this._secure = true;
		}

		/// <summary>
		/// Starts a negotiation, unless one is running.
		/// </summary>
		/// <returns>True when a new negotiation starts.</returns>
		protected bool StartNegotiating()
		{
			if (this._negotiating || this._closed) {
				return false;
			}

			this._negotiating = true;
			return true;
		}

		private void Fail(SecureSocketException e)
		{
			if (!e.Remote && !this._closed) {
				try
				{
					this.Alert(e.Level, e.Description, true);
				}
				catch (IOException)
				{
				}
				catch (System.Net.Sockets.SocketException)
				{
				}
			}

			this._closed = true;
		}

		private int HighestVersion()
		{
			if ((this._parameters.ProtocolVersion & TlsSslProtocolVersionFlag.TLS11) != 0) {
				return (int)TlsSslProtocol.TLS11;
			}

			return (this._parameters.ProtocolVersion & TlsSslProtocolVersionFlag.TLS10) != 0 ? (int)TlsSslProtocol.TLS10 : (int)TlsSslProtocol.SSL30;
		}

		private byte[] ReadExactly(int count)
		{
			byte[] buffer = new byte[count];

			for (int offset = 0; offset < count;)
			{
				int read = this._socket.Receive(buffer, offset, count - offset);
				if (read <= 0) {
					this._closed = true;

					if (this._negotiating) {
						throw new SecureSocketException(true, "The remote connection end closed the connection during the handshake.");
					}

					return null;
				}

				offset += read;
			}

			return buffer;
		}

		private void ReadRecord()
		{
			byte[] header = this.ReadExactly(5);
			byte[] body = header == null ? null : this.ReadExactly((header[3] << 8) + header[4]);

			if (body == null) {
				return;
			}

			CommContType type = (CommContType)header[0];
			byte[] data = this._readState.Process(type, body, 0, body.Length);

			switch (type)
			{
				case CommContType.ChangeCipherSpec:
					if (this.PendingReadState == null || data.Length != 1 || data[0] != 1) {
						throw new SecureSocketException(FrgAltDescription.UnexpectedMessage, "Received unexpected ChangeCipherSpec.");
					}

					this._readState = this.PendingReadState;
					this.PendingReadState = null;
					break;

				case CommContType.Alert:
					if (data.Length != 2) {
						throw new SecureSocketException(FrgAltDescription.DecodeErr, "Invalid alert.");
					}

					this.OnAlertReceived(data, 0, 2);
					if (data[1] == (byte)FrgAltDescription.CloseNotify) {
						this._closed = true;
					}

					break;

				case CommContType.Handshake:
					this._handshake.Write(data, 0, data.Length);

					byte[] messages = this._handshake.ToArray();
					int offset = 0;
					while (messages.Length - offset >= 4)
					{
						int length = 4 + (messages[offset + 1] << 16) + (messages[offset + 2] << 8) + messages[offset + 3];
						if (messages.Length - offset < length) {
							break;
						}

						this.OnHandshakeReceived(messages, offset, length);
						offset += length;
					}

					this._handshake.SetLength(0);
					this._handshake.Write(messages, offset, messages.Length - offset);
					break;

				case CommContType.ApplicationData:
					if (!this._secure) {
						throw new SecureSocketException(FrgAltDescription.UnexpectedMessage, "Received application data before the handshake.");
					}

					byte[] pending = new byte[this._data.Length - this._dataOffset + data.Length];
					Array.Copy(this._data, this._dataOffset, pending, 0, this._data.Length - this._dataOffset);
					data.CopyTo(pending, this._data.Length - this._dataOffset);
					this._data = pending;
					this._dataOffset = 0;
					break;

				default:
					throw new SecureSocketException(FrgAltDescription.UnexpectedMessage, "Received a record of unknown type.");
			}
		}

		#endregion

		#region properties

		protected TlsSslSecuritySettings Parameters
		{
			get { return this._parameters; }
		}

		/// <summary>
		/// Gets or sets the read state that the next ChangeCipherSpec received puts in force.
		/// </summary>
		protected SecureConnState PendingReadState { get; set; }

		/// <summary>
		/// Gets or sets the write state that the next ChangeCipherSpec sent puts in force.
		/// </summary>
		protected SecureConnState PendingWriteState { get; set; }

		protected SecureConnState ReadState
		{
			get { return this._readState; }
		}

		#endregion
	}

	#endregion
}
