/*
 * Represents a ClientHello handshake message in both directions. The three-argument constructor
 * parses received bytes in either the SSL2-compatible layout or the standard layout. The
 * four-argument constructor builds a message to send from a protocol, an allowed-suite mask, an
 * optional session id and a preferred suite. Both constructors fill the same version, random,
 * session id, cipher and compression fields, which Length and CopyTo then write out in the
 * standard layout.
 */
namespace Dalratra.Net
{
	using System;
	using System.Collections;

	using Dalratra.Helpers;

	#region clienthello

	/// <content>
	/// Handshake ClientHello message
	/// </content>
	internal class HshkClientHello : FrgHshkHello
	{
		#region fields

		/// <summary>
		/// Cipher suites are stored two bytes each, high byte first; parsed SSL2 cipher specs are
		/// reduced to this same form.
		/// </summary>
		private byte[] _ciphers;

		private byte[] _compress;

		private int _protocolVersion;

		private byte[] _random;

		private byte[] _sessionId;

		#endregion

		#region constructors

		/// <summary>
		/// Parses a received message starting at offset, where length covers the 4-byte handshake
		/// header plus the body. Bounds are checked before the copies, and malformed input raises a
		/// SecureSocketException with DecodeErr.
		/// </summary>
		public HshkClientHello(byte[] buffer, int offset, int length)
			: base(HshkMessageType.ClientHello)
		{
			// A byte of 2 or more at offset+1 selects the SSL2-style layout, where bytes 1-2 hold
			// the version and bytes 3-8 hold three 16-bit lengths; any other value selects the
			// standard layout, with the version at offsets 4-5.
			if (buffer[offset + 1] >= 2)
			{
				if (length < 9) {
					throw new SecureSocketException(FrgAltDescription.DecodeErr, string.Format("Invalid {0} message.", "ClientHello"));
				}

				int specLength = (buffer[offset + 3] << 8) + buffer[offset + 4];
				int idLength = (buffer[offset + 5] << 8) + buffer[offset + 6];
				int challengeLength = (buffer[offset + 7] << 8) + buffer[offset + 8];

				// In this layout each cipher spec is 3 bytes, and the three lists after the 9-byte
				// header must fit within both length and the buffer.
				if ((specLength % 3) != 0 || (9 + specLength + idLength + challengeLength) > length
					|| offset + length > buffer.Length) {
					throw new SecureSocketException(FrgAltDescription.DecodeErr, string.Format("Invalid {0} message.", "ClientHello"));
				}

				this.ParseSsl2Hello(buffer, offset);
				return;
			}

			// 42 is the smallest standard message: 4 header bytes, 2 version bytes, 32 random
			// bytes, and one-, two- and one-byte length fields for the session id, the ciphers and
			// the compression list.
			if (length < 42) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, string.Format("Invalid {0} message.", "ClientHello"));
			}

			// The session id length sits at offset+38; it may be at most 32 and must leave room
			// for the 42 fixed bytes.
			if ((buffer[offset + 38] < 0) || (buffer[offset + 38] > 32)
				|| ((length - buffer[offset + 38] - 42) < 0)) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, "Message with invalid SessionId.");
			}

			int end = offset + length;

			this._protocolVersion = (buffer[offset + 4] << 8) + buffer[offset + 5];

			this._random = new byte[32];
			Array.Copy(buffer, offset + 6, this._random, 0, 32);

			offset += 38; // 6 (hdr) + 32 (random)

			int len = buffer[offset];
			this._sessionId = new byte[len];
			offset++;

			if (len > 0) {
				Array.Copy(buffer, offset, this._sessionId, 0, len);
				offset += len;
			}

			// The cipher list and the one-byte compression length after it must both fit before
			// end. For example, with an empty session id this length is at offset+39, the list
			// starts at offset+41, and with 4 cipher bytes the compression length is at offset+45.
			len = (buffer[offset] << 8) + buffer[offset + 1];
			if (offset + 2 + len + 1 > end) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, string.Format("Invalid {0} message.", "ClientHello"));
			}

			this._ciphers = new byte[len];
			offset += 2;

			if (len > 0) {
				Array.Copy(buffer, offset, this._ciphers, 0, len);
				offset += len;
			}

			len = buffer[offset];
			if (offset + 1 + len > end) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, string.Format("Invalid {0} message.", "ClientHello"));
			}

			this._compress = new byte[len];
			offset++;

			if (len > 0) {
				Array.Copy(buffer, offset, this._compress, 0, len);
			}
		}

		/// <summary>
		/// Builds a message to send; preferredSuite is placed first in the cipher list, and a
		/// negative value means there is no preference.
		/// </summary>
		public HshkClientHello(
			TlsSslProtocol protocolVersion,
			TlsSslCipherSuite allowedSuites,
			byte[] sessionID,
			int preferredSuite)
			: base(HshkMessageType.ClientHello)
		{
			this._protocolVersion = (int)protocolVersion;

			// The first 4 random bytes are the current UTC time as big-endian seconds since 1970;
			// RndHelper fills the remaining 28.
			TimeSpan unixEpoch = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
			long unixEpochSeconds = (long)unixEpoch.TotalSeconds;
			this._random = new byte[32];
			this._random[0] = (byte)((unixEpochSeconds >> 24) & 0xFF);
			this._random[1] = (byte)((unixEpochSeconds >> 16) & 0xFF);
			this._random[2] = (byte)((unixEpochSeconds >> 8) & 0xFF);
			this._random[3] = (byte)(unixEpochSeconds & 0xFF);
			RndHelper.RandomFill(this._random, 4, 28);

			if (sessionID == null) {
				this._sessionId = new byte[0];
			}
			else
			{
				this._sessionId = sessionID;
			}

			ArrayList arrCiphers = new ArrayList();
			// Suites is read as pairs of (algorithm mask, suite code), and a suite is offered when
			// its mask shares a bit with allowedSuites. The preferred suite is skipped here so
			// that it appears only once.
			for (int i = 0; i < Suites.Length; i += 2)
			{
				long algorithm = Suites[i];
				int suite = (int)Suites[i + 1];

				if ((suite != preferredSuite) && (((long)allowedSuites & algorithm) != 0)) {
					arrCiphers.Add((byte)(suite >> 8));
					arrCiphers.Add((byte)(suite & 0xFF));
				}
			}

			// Inserting the low byte and then the high byte at index 0 leaves the preferred suite
			// at the front, in high-then-low order.
			if (preferredSuite >= 0) {
				arrCiphers.Insert(0, (byte)(preferredSuite & 0xFF));
				arrCiphers.Insert(0, (byte)(preferredSuite >> 8));
			}

			this._ciphers = (byte[])arrCiphers.ToArray(typeof(byte));
			// The message offers one compression method, value 0.
			this._compress = new byte[1];
		}

		#endregion

		#region methods

		/// <summary>
		/// The base writes the 4 header bytes; the fields follow from index+4 in the order the
		/// parser reads them, so array needs Length free bytes from index.
		/// </summary>
		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);

			array[index + 4] = (byte)((this._protocolVersion >> 8) & 0xFF);
			array[index + 5] = (byte)(this._protocolVersion & 0xFF);
			index += 6;

			this._random.CopyTo(array, index);
			index += this._random.Length;

			array[index] = (byte)this._sessionId.Length;
			this._sessionId.CopyTo(array, index + 1);
			index += 1 + this._sessionId.Length;

			array[index] = (byte)(this._ciphers.Length >> 8);
			array[index + 1] = (byte)(this._ciphers.Length & 0xFF);
			this._ciphers.CopyTo(array, index + 2);
			index += 2 + this._ciphers.Length;

			array[index] = (byte)this._compress.Length;
			this._compress.CopyTo(array, index + 1);
		}

		/// <summary>
		/// This runs only after the constructor's bounds checks. Specs whose first byte is zero are
		/// kept as their last two bytes; all other specs are dropped.
		/// </summary>
		private void ParseSsl2Hello(byte[] buffer, int offset)
		{
			this._protocolVersion = (buffer[offset + 1] << 8) + buffer[offset + 2];
			int cipherSpecLength = (buffer[offset + 3] << 8) + buffer[offset + 4];
			int sessionIDLength = (buffer[offset + 5] << 8) + buffer[offset + 6];
			int randomLength = (buffer[offset + 7] << 8) + buffer[offset + 8];

			ArrayList arrCiphers = new ArrayList();
			int cipherOffset = offset + 9;
			for (int i = 0; i < cipherSpecLength; i += 3)
			{
				if (buffer[cipherOffset] == 0)
				{
					arrCiphers.Add(buffer[cipherOffset + 1]);
					arrCiphers.Add(buffer[cipherOffset + 2]);
				}

				cipherOffset += 3;
			}

			this._ciphers = (byte[])arrCiphers.ToArray(typeof(byte));

			this._sessionId = new byte[sessionIDLength];
			Array.Copy(buffer, cipherOffset, this._sessionId, 0, sessionIDLength);
			cipherOffset += sessionIDLength;

			// The challenge is right-aligned in the 32-byte random. A 16-byte challenge fills
			// bytes 16-31 and leaves zeros before it, while a challenge longer than 32 bytes
			// contributes only its last 32 bytes.
			this._random = new byte[32];
			if (randomLength > 0)
			{
				if (randomLength <= 32) {
					Array.Copy(buffer, cipherOffset, this._random, 32 - randomLength, randomLength);
				}
				else
				{
					Array.Copy(buffer, cipherOffset + randomLength - 32, this._random, 0, 32);
				}
			}

			// This layout has no compression list, so the list stays empty and Length counts 0
			// bytes for it.
			this._compress = new byte[0];
		}

		#endregion

		#region properties

		public byte[] Ciphers
		{
			get { return this._ciphers; }
		}

		public override int Length
		{
			get
			{
				// The 42 fixed bytes plus the three variable lists; for example, an empty session
				// id, 4 cipher bytes and 1 compression byte give 47.
				return 42 + this._sessionId.Length + this._ciphers.Length + this._compress.Length;
			}
		}

		public int ProtocolVersion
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
