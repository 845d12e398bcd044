namespace Dalratra.Net
{
	using System;
	using System.Security.Cryptography;

	using Dalratra.Helpers;

	#region connectionstate

	/// <summary>
	/// The protection of records in one direction: MAC, cipher and sequence number.
	/// </summary>
	internal class SecureConnState
	{
		#region fields

		/// <summary>
		/// The state without protection, in force until the first ChangeCipherSpec.
		/// </summary>
		public static readonly SecureConnState Null = new SecureConnState(null, null, false, 0);

		protected readonly bool _cbc;

		protected readonly ICryptoTransform _cipher;

		protected readonly KeyedHashAlgorithm _mac;

		protected readonly TlsSslProtocol _protocol;

		private long _sequence;

		#endregion

		#region constructors

		protected SecureConnState(KeyedHashAlgorithm mac, ICryptoTransform cipher, bool cbc, TlsSslProtocol protocol)
		{
			this._mac = mac;
			this._cipher = cipher;
			this._cbc = cbc;
			this._protocol = protocol;
		}

		#endregion

		#region methods

		/// <summary>
		/// Protects a record's fragment (write state) or removes its protection (read state).
		/// </summary>
		/// <param name="type">The record's content type.</param>
		/// <param name="buffer">The buffer holding the fragment.</param>
		/// <param name="offset">The offset of the fragment.</param>
		/// <param name="count">The length of the fragment.</param>
		/// <returns>The new fragment.</returns>
		public virtual byte[] Process(CommContType type, byte[] buffer, int offset, int count)
		{
			byte[] result = new byte[count];
			Array.Copy(buffer, offset, result, 0, count);
			return result;
		}

		/// <summary>
		/// Computes the MAC of a record's plain fragment and counts the record.
		/// </summary>
		protected byte[] ComputeMac(CommContType type, byte[] buffer, int offset, int count)
		{
			bool ssl3 = this._protocol == TlsSslProtocol.SSL30;
			byte[] header = new byte[ssl3 ? 11 : 13];

			for (int i = 0; i < 8; i++)
			{
				header[i] = (byte)(this._sequence >> (56 - 8 * i));
			}

			header[8] = (byte)type;
			if (!ssl3) {
				header[9] = (byte)((int)this._protocol >> 8);
				header[10] = (byte)this._protocol;
			}

			header[header.Length - 2] = (byte)(count >> 8);
			header[header.Length - 1] = (byte)count;

			this._sequence++;
			this._mac.Initialize();
			this._mac.TransformBlock(header, 0, header.Length, null, 0);
			this._mac.TransformFinalBlock(buffer, offset, count);
			return this._mac.Hash;
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the protocol version of the state, 0 for the Null state.
		/// </summary>
		public TlsSslProtocol Protocol
		{
			get { return this._protocol; }
		}

		/// <summary>
		/// Gets the length of the explicit IV that starts each TLS 1.1 CBC record.
		/// </summary>
		protected int IVLength
		{
			get { return this._cbc && this._protocol >= TlsSslProtocol.TLS11 ? this._cipher.InputBlockSize : 0; }
		}

		#endregion
	}

	/// <summary>
	/// The write state: MAC, padding, explicit IV (TLS 1.1 CBC), then encryption.
	/// </summary>
	internal class TlsSslConnStateWrite : SecureConnState
	{
		public TlsSslConnStateWrite(KeyedHashAlgorithm mac, ICryptoTransform cipher, bool cbc, TlsSslProtocol protocol)
			: base(mac, cipher, cbc, protocol)
		{
		}

		public override byte[] Process(CommContType type, byte[] buffer, int offset, int count)
		{
			byte[] mac = this.ComputeMac(type, buffer, offset, count);
			int length = this.IVLength + count + mac.Length;
			int padding = this._cbc ? this._cipher.InputBlockSize - (length + 1) % this._cipher.InputBlockSize : -1;

			byte[] plain = new byte[length + padding + 1];
			RndHelper.RandomFill(plain, 0, this.IVLength);
			Array.Copy(buffer, offset, plain, this.IVLength, count);
			mac.CopyTo(plain, length - mac.Length);

			for (int i = length; i < plain.Length; i++)
			{
				plain[i] = (byte)padding;
			}

			byte[] result = new byte[plain.Length];
			this._cipher.TransformBlock(plain, 0, plain.Length, result, 0);
			return result;
		}
	}

	/// <summary>
	/// The read state: decryption, then the padding and MAC checks.
	/// </summary>
	internal class TlsSslConnStateRead : SecureConnState
	{
		public TlsSslConnStateRead(KeyedHashAlgorithm mac, ICryptoTransform cipher, bool cbc, TlsSslProtocol protocol)
			: base(mac, cipher, cbc, protocol)
		{
		}

		public override byte[] Process(CommContType type, byte[] buffer, int offset, int count)
		{
			int macLength = this._mac.HashSize / 8;
			int blockSize = this._cipher.InputBlockSize;

			if (count < macLength + this.IVLength || (this._cbc && (count == 0 || count % blockSize != 0))) {
				throw new SecureSocketException(FrgAltDescription.BadRecordMac, "Invalid record length.");
			}

			byte[] plain = new byte[count];
			this._cipher.TransformBlock(buffer, offset, count, plain, 0);

			int length = count - macLength;
			bool valid = true;

			if (this._cbc) {
				int padding = plain[count - 1];
				valid = length - padding - 1 >= this.IVLength;
				length = valid ? length - padding - 1 : this.IVLength;

				for (int i = count - padding - 1; valid && this._protocol != TlsSslProtocol.SSL30 && i < count; i++)
				{
					valid = plain[i] == padding;
				}
			}

			byte[] data = new byte[length - this.IVLength];
			Array.Copy(plain, this.IVLength, data, 0, data.Length);

			byte[] received = new byte[macLength];
			Array.Copy(plain, length, received, 0, macLength);

			if (!RndHelper.Compare(this.ComputeMac(type, data, 0, data.Length), received) || !valid) {
				throw new SecureSocketException(FrgAltDescription.BadRecordMac, "Invalid record MAC.");
			}

			return data;
		}
	}

	#endregion
}
