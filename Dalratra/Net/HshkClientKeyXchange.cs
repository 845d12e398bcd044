/*
 * Holds the ClientKeyExchange block together with the 48-byte pre-master secret it carries. A
 * client creates the secret with the one-argument constructor and calls Encrypt to fill the block.
 * A server parses the block from bytes and calls a Decrypt overload, which puts the recovered
 * secret in Random. Except for SSL 3.0, the block carries a 2-byte length prefix that SetBlock
 * adds and GetBlock checks and removes.
 */
namespace Dalratra.Net
{
	using System;

	using Dalratra.Helpers;
	using Dalratra.Security.Certificates;
	using Dalratra.Security.Cryptography;

	#region clientkeyx

	/// <content>
	/// Handshake ClientKeyExchange message
	/// </content>
	internal class HshkClientKeyXchange : FrgHandshake
	{
		#region fields

		private byte[] _block;

		private byte[] _random;

		#endregion

		#region constructors

		/// <summary>
		/// The first two secret bytes are the version, high byte first; the other 46 bytes are
		/// random.
		/// </summary>
		public HshkClientKeyXchange(int protocolVersion) : base(HshkMessageType.ClientKeyExchange)
		{
			this._random = new byte[48];
			this._random[0] = (byte)((protocolVersion >> 8) & 0xFF);
			this._random[1] = (byte)(protocolVersion & 0xFF);
			RndHelper.RandomFill(this._random, 2, 46);
		}

		/// <summary>
		/// Yc is stored in the length-prefixed form, which GetYc reads back; preMasterSecret is
		/// kept as Random.
		/// </summary>
		public HshkClientKeyXchange(int protocolVersion, byte[] Yc, byte[] preMasterSecret)
			: base(HshkMessageType.ClientKeyExchange)
		{
			this.SetBlock((int)TlsSslProtocol.TLS10, Yc);
			this._random = preMasterSecret;
		}

		public HshkClientKeyXchange(byte[] buffer, int offset, int length)
			: base(HshkMessageType.ClientKeyExchange)
		{
			// The block is every byte after the 4-byte header; its format is not checked until
			// GetBlock runs.
			this._block = new byte[length - 4];
			Array.Copy(buffer, offset + 4, this._block, 0, length - 4);
		}

		#endregion

		#region methods

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);
			this._block.CopyTo(array, index + 4);
		}

		/// <summary>
		/// The decrypted result replaces Random; GetBlock throws first if the length prefix does
		/// not match.
		/// </summary>
		public void Decrypt(int protocolVersion, X509Certificate cert)
		{
			byte[] block = this.GetBlock(protocolVersion);
			this._random = cert.DecryptData(block, true);
		}

		public void Decrypt(int protocolVersion, AltRsa rsa)
		{
			byte[] block = this.GetBlock(protocolVersion);
			this._random = rsa.Decrypt(block);
		}

		/// <summary>
		/// Random must already be set, for example by the one-argument constructor.
		/// </summary>
		public void Encrypt(int protocolVersion, AltRsa rsa)
		{
			byte[] encData = rsa.Encrypt(this._random);
			this.SetBlock(protocolVersion, encData);
		}

		public byte[] GetBlock(int protocolVersion)
		{
			if (protocolVersion == (int)TlsSslProtocol.SSL30) {
				return this._block;
			}

			// Example: a 130-byte block must begin 0x00 0x80 (128), because 128 + 2 = 130; the 128
			// bytes after the prefix are returned.
			if ((this._block.Length < 3) || ((this._block[0] * 256 + this._block[1] + 2) != this._block.Length)) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, string.Format("Invalid {0} message.", "ClientKeyExchange"));
			}

			byte[] temp = new byte[this._block.Length - 2];
			Array.Copy(this._block, 2, temp, 0, temp.Length);
			return temp;
		}

		public byte[] GetYc() { return this.GetBlock((int)TlsSslProtocol.TLS10); }

		private void SetBlock(int protocolVersion, byte[] block)
		{
			if (protocolVersion == (int)TlsSslProtocol.SSL30)
			{
				this._block = block;
				return;
			}

			this._block = new byte[block.Length + 2];
			this._block[0] = (byte)(block.Length >> 8);
			this._block[1] = (byte)(block.Length & 0xFF);
			block.CopyTo(this._block, 2);
		}

		#endregion

		#region properties

		public override int Length
		{
			get { return this._block.Length + 4; }
		}

		public byte[] Random
		{
			get { return this._random; }
		}

		#endregion
	}

	#endregion
}
