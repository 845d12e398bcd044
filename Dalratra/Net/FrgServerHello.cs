namespace Dalratra.Net
{
	using System;

	using Dalratra.Helpers;

	#region serverhello

	/// <summary>
	/// Handshake ServerHello message
	/// </summary>
	internal class FrgServerHello : FrgHshkHello
	{
		#region fields

		private readonly TlsSslCipher _cipher;

		private readonly int _cipherId = -1;

		private readonly TlsSslProtocol _protocolVersion;

		private readonly byte[] _random;

		private readonly byte[] _sessionId;

		#endregion

		#region constructors

		/// <summary>
		/// Initializes the server's answer: the highest allowed version that the client offers, and the first
		/// suite of the client's list that the server allows (the session's suite when a session is resumed).
		/// </summary>
		public FrgServerHello(TlsSslSecuritySettings parameters, HshkClientHello clientHello, int preferredCipher, byte[] sessionId)
			: base(HshkMessageType.ServerHello)
		{
			int version = clientHello.ProtocolVersion;

			// Versions are compared as integers, highest first. A version is picked only if the
			// client's version is at least that one and the settings flag allows it.
			if (version >= (int)TlsSslProtocol.TLS11 && (parameters.ProtocolVersion & TlsSslProtocolVersionFlag.TLS11) != 0) {
				this._protocolVersion = TlsSslProtocol.TLS11;
			}
			else if (version >= (int)TlsSslProtocol.TLS10 && (parameters.ProtocolVersion & TlsSslProtocolVersionFlag.TLS10) != 0) {
				this._protocolVersion = TlsSslProtocol.TLS10;
			}
			else if (version >= (int)TlsSslProtocol.SSL30 && (parameters.ProtocolVersion & TlsSslProtocolVersionFlag.SSL30) != 0) {
				this._protocolVersion = TlsSslProtocol.SSL30;
			}
			else
			{
				throw new SecureSocketException(FrgAltDescription.ProtocolVersion, "Unsupported TLS/SSL protocol version.");
			}

			// The client's order decides: the first offered id that matches an entry of Suites
			// wins, and the outer loop stops once one is set. A trailing odd byte is ignored. With
			// preferredCipher >= 0, only that id is accepted, whatever the settings flags say.
			byte[] ciphers = clientHello.Ciphers;
			for (int i = 0; i + 1 < ciphers.Length && this._cipherId < 0; i += 2)
			{
				int id = (ciphers[i] << 8) + ciphers[i + 1];

				// Suites holds pairs, with the flag at the even index and the id at the next.
				for (int j = 0; j < Suites.Length; j += 2)
				{
					if (Suites[j + 1] == id && (preferredCipher >= 0 ? id == preferredCipher : ((long)parameters.Suites & Suites[j]) != 0)) {
						this._cipherId = id;
					}
				}
			}

			if (this._cipherId < 0) {
				throw new SecureSocketException(FrgAltDescription.HandshakeFailure, "No cipher suite in common.");
			}

			this._cipher = new TlsSslCipher(this._cipherId, this._protocolVersion);
			this._sessionId = sessionId;

			// The random is 4 bytes of seconds since 1970 (the low 32 bits, big-endian), then 28
			// random bytes. 1,000,000,000 seconds gives 3B 9A CA 00.
			long unixEpochSeconds = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
			this._random = new byte[32];
			this._random[0] = (byte)(unixEpochSeconds >> 24);
			this._random[1] = (byte)(unixEpochSeconds >> 16);
			this._random[2] = (byte)(unixEpochSeconds >> 8);
			this._random[3] = (byte)unixEpochSeconds;
			RndHelper.RandomFill(this._random, 4, 28);
		}

		public FrgServerHello(byte[] buffer, int offset, int length)
			: base(HshkMessageType.ServerHello)
		{
			int end = offset + length;

			// 42 is the smallest message: 4 header, 2 version, 32 random, 1 session-id length, 2
			// suite and 1 compression byte.
			if (length < 42) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, string.Format("Invalid {0} message.", "ServerHello"));
			}

			// The version is taken as sent, with no check against the supported ones.
			this._protocolVersion = (TlsSslProtocol)((buffer[offset + 4] << 8) + buffer[offset + 5]);
			this._random = new byte[32];
			Array.Copy(buffer, offset + 6, this._random, 0, 32);

			offset += 38;
			this._sessionId = ReadVector(buffer, ref offset, end, 1);

			// The suite id and the compression byte must fit. The compression byte is not read.
			if (offset + 3 > end) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, string.Format("Invalid {0} message.", "ServerHello"));
			}

			this._cipherId = (buffer[offset] << 8) + buffer[offset + 1];
			this._cipher = new TlsSslCipher(this._cipherId, this._protocolVersion);
		}

		#endregion

		#region methods

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);

			array[index + 4] = (byte)((int)this._protocolVersion >> 8);
			array[index + 5] = (byte)this._protocolVersion;
			this._random.CopyTo(array, index + 6);

			index = WriteVector(array, index + 38, this._sessionId, 1);
			array[index] = (byte)(this._cipherId >> 8);
			array[index + 1] = (byte)this._cipherId;
			// The compression method is always written as 0.
			array[index + 2] = 0;
		}

		#endregion

		#region properties

		public TlsSslCipher Cipher
		{
			get { return this._cipher; }
		}

		public int CipherID
		{
			get { return this._cipherId; }
		}

		public override int Length
		{
			// The same 42 fixed bytes plus the session id.
			get { return 42 + this._sessionId.Length; }
		}

		public TlsSslProtocol ProtocolVersion
		{
			get { return this._protocolVersion; }
		}

		public byte[] Random
		{
			get { return this._random; }
		}

		public byte[] SessionId
		{
			get { return this._sessionId; }
		}

		#endregion
	}

	#endregion
}
