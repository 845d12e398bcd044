namespace Dalratra.Net
{
	using System;

	#region fragment

	/// <summary>
	/// A TLS/SSL protocol message, carried in records of its content type.
	/// </summary>
	internal abstract class Fragment
	{
		#region methods

		/// <summary>
		/// Returns the message's encoding.
		/// </summary>
		/// <returns>The bytes to carry in records.</returns>
		public abstract byte[] ToArray();

		#endregion

		#region properties

		public abstract CommContType ContentType { get; }

		#endregion
	}

	/// <summary>
	/// ChangeCipherSpec message
	/// </summary>
	internal class FragChgCipherSpec : Fragment
	{
		public override byte[] ToArray()
		{
			return new byte[] { 1 };
		}

		public override CommContType ContentType
		{
			get { return CommContType.ChangeCipherSpec; }
		}
	}

	/// <summary>
	/// Alert message
	/// </summary>
	internal class FrgAlt : Fragment
	{
		#region fields

		private readonly FrgAltDescription _description;

		private readonly FrgAltLevel _level;

		#endregion

		#region constructors

		public FrgAlt(byte level, byte description)
			: this((FrgAltLevel)level, (FrgAltDescription)description)
		{
		}

		public FrgAlt(FrgAltLevel level, FrgAltDescription description)
		{
			this._level = level;
			this._description = description;
		}

		#endregion

		#region methods

		public override byte[] ToArray()
		{
			return new byte[] { (byte)this._level, (byte)this._description };
		}

		#endregion

		#region properties

		public override CommContType ContentType
		{
			get { return CommContType.Alert; }
		}

		public FrgAltDescription Description
		{
			get { return this._description; }
		}

		public FrgAltLevel Level
		{
			get { return this._level; }
		}

		#endregion
	}

	#endregion

	#region handshake

	/// <summary>
	/// Handshake message: a 4-byte header (type, 24-bit length) and its body.
	/// </summary>
	internal abstract class FrgHandshake : Fragment
	{
		#region fields

		private readonly HshkMessageType _type;

		#endregion

		#region constructors

		protected FrgHandshake(HshkMessageType type)
		{
			this._type = type;
		}

		#endregion

		#region methods

		/// <summary>
		/// Parses one whole handshake message.
		/// </summary>
		/// <param name="buffer">The buffer holding the message.</param>
		/// <param name="offset">The offset of its header.</param>
		/// <param name="count">The length of the message, header included.</param>
		/// <returns>The message, or null when its type is unknown.</returns>
		public static FrgHandshake Parse(byte[] buffer, int offset, int count)
		{
			switch ((HshkMessageType)buffer[offset])
			{
				case HshkMessageType.HelloRequest:
					return new FrgHelloRequest();
				case HshkMessageType.ClientHello:
					return new HshkClientHello(buffer, offset, count);
				case HshkMessageType.ServerHello:
					return new FrgServerHello(buffer, offset, count);
				case HshkMessageType.Certificate:
					return new FrgHandshakeCert(buffer, offset, count);
				case HshkMessageType.ServerKeyExchange:
					return new FrgServerKeyXchange(buffer, offset, count);
				case HshkMessageType.CertificateRequest:
					return new HshkCertRequest(buffer, offset, count);
				case HshkMessageType.ServerHelloDone:
					return new FrgServerHelloDone();
				case HshkMessageType.CertificateVerify:
					return new HshkCertVerify(buffer, offset, count);
				case HshkMessageType.ClientKeyExchange:
					return new HshkClientKeyXchange(buffer, offset, count);
				case HshkMessageType.Finished:
					return new HshkFinished(buffer, offset, count);
				default:
					return null;
			}
		}

		public virtual void CopyTo(byte[] array, int index)
		{
			int length = this.Length - 4;

			array[index] = (byte)this._type;
			array[index + 1] = (byte)(length >> 16);
			array[index + 2] = (byte)(length >> 8);
			array[index + 3] = (byte)length;
		}

		public override byte[] ToArray()
		{
			byte[] array = new byte[this.Length];
			this.CopyTo(array, 0);
			return array;
		}

		/// <summary>
		/// Reads a vector: its big-endian length in lengthSize bytes, then its bytes.
		/// </summary>
		protected static byte[] ReadVector(byte[] buffer, ref int offset, int end, int lengthSize)
		{
			int length = 0;

			if (offset + lengthSize > end) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, "Invalid handshake message.");
			}

			for (int i = 0; i < lengthSize; i++)
			{
				length = (length << 8) + buffer[offset++];
			}

			if (offset + length > end) {
				throw new SecureSocketException(FrgAltDescription.DecodeErr, "Invalid handshake message.");
			}

			byte[] value = new byte[length];
			Array.Copy(buffer, offset, value, 0, length);
			offset += length;
			return value;
		}

		/// <summary>
		/// Writes a vector and returns the index after it.
		/// </summary>
		protected static int WriteVector(byte[] array, int index, byte[] value, int lengthSize)
		{
			for (int i = 0; i < lengthSize; i++)
			{
				array[index + i] = (byte)(value.Length >> (8 * (lengthSize - 1 - i)));
			}

			value.CopyTo(array, index + lengthSize);
			return index + lengthSize + value.Length;
		}

		#endregion

		#region properties

		public override CommContType ContentType
		{
			get { return CommContType.Handshake; }
		}

		/// <summary>
		/// Gets the length of the whole message, header included.
		/// </summary>
		public abstract int Length { get; }

		public HshkMessageType Type
		{
			get { return this._type; }
		}

		#endregion
	}

	/// <summary>
	/// Handshake HelloRequest message
	/// </summary>
	internal class FrgHelloRequest : FrgHandshake
	{
		public FrgHelloRequest() : base(HshkMessageType.HelloRequest)
		{
		}

		public override int Length
		{
			get { return 4; }
		}
	}

	/// <summary>
	/// Handshake ServerHelloDone message
	/// </summary>
	internal class FrgServerHelloDone : FrgHandshake
	{
		public FrgServerHelloDone() : base(HshkMessageType.ServerHelloDone)
		{
		}

		public override int Length
		{
			get { return 4; }
		}
	}

	/// <summary>
	/// The base of the ClientHello and ServerHello messages.
	/// </summary>
	internal abstract class FrgHshkHello : FrgHandshake
	{
		/// <summary>
		/// Pairs of a suite's TlsSslCipherSuite flag and its wire code, in order of preference.
		/// </summary>
		protected static readonly long[] Suites = {
			(long)TlsSslCipherSuite.RsaWithAes128CbcSha, 0x002F,
			(long)TlsSslCipherSuite.RsaWithAes256CbcSha, 0x0035,
			(long)TlsSslCipherSuite.RsaWith3DesEdeCbcSha, 0x000A,
			(long)TlsSslCipherSuite.RsaWithRc4128Sha, 0x0005,
			(long)TlsSslCipherSuite.RsaWithRc4128Md5, 0x0004,
			(long)TlsSslCipherSuite.DheRsaWithAes128CbcSha, 0x0033,
			(long)TlsSslCipherSuite.DheRsaWithAes256CbcSha, 0x0039,
			(long)TlsSslCipherSuite.DheRsaWith3DesEdeCbcSha, 0x0016,
			(long)TlsSslCipherSuite.RsaWithDesCbcSha, 0x0009,
			(long)TlsSslCipherSuite.DheRsaWithDesCbcSha, 0x0015,
			(long)TlsSslCipherSuite.DHanonWithAes128CbcSha, 0x0034,
			(long)TlsSslCipherSuite.DHanonWithAes256CbcSha, 0x003A,
			(long)TlsSslCipherSuite.DHanonWith3DesEdeCbcSha, 0x001B,
			(long)TlsSslCipherSuite.DHanonWithRc4128Md5, 0x0018,
			(long)TlsSslCipherSuite.RsaExportWithRc440Md5, 0x0003,
			(long)TlsSslCipherSuite.RsaExportWithRc2Cbc40Md5, 0x0006,
			(long)TlsSslCipherSuite.RsaExportWithDes40CbcSha, 0x0008
		};

		protected FrgHshkHello(HshkMessageType type) : base(type)
		{
		}
	}

	#endregion
}
