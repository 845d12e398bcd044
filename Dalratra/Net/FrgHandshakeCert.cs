namespace Dalratra.Net
{
	using System.Collections;
	using System.Security.Cryptography;

	using Dalratra.Security.Certificates;
	using Dalratra.Security.Cryptography.Pkcs;

	#region certificate

	/// <summary>
	/// Handshake Certificate message: the sender's chain, leaf first.
	/// </summary>
	internal class FrgHandshakeCert : FrgHandshake
	{
		#region fields

		private readonly X509CertificateChain _certificates;

		#endregion

		#region constructors

		public FrgHandshakeCert(X509CertificateChain certificates) : base(HshkMessageType.Certificate)
		{
			this._certificates = certificates;
		}

		public FrgHandshakeCert(byte[] buffer, int offset, int length) : base(HshkMessageType.Certificate)
		{
			// Skips the 4-byte handshake header. The body is one vector with a 3-byte length,
			// bounded by offset + length.
			int index = offset + 4;
			byte[] list = ReadVector(buffer, ref index, offset + length, 3);

			this._certificates = new X509CertificateChain();
			// From here the index counts within list, not buffer. Each entry again has a 3-byte
			// length, then the certificate bytes. An empty list leaves an empty chain.
			index = 0;
			while (index < list.Length)
			{
				X509Certificate certificate = new X509Certificate();

				try
				{
					Asn1Decoder.Decode(certificate, ReadVector(list, ref index, list.Length, 3));
				}
				catch (CryptographicException)
				{
					// Any ASN.1 decode failure is reported as a BadCertificate alert rather than
					// as a crypto error.
					throw new SecureSocketException(FrgAltDescription.BadCertificate, "Invalid certificate.");
				}

				this._certificates.Add(certificate);
			}
		}

		#endregion

		#region methods

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);

			// The list length leaves out the 4-byte header and this 3-byte field itself, and is
			// written big-endian in 24 bits. With one 1000-byte certificate, Length is 1010 and
			// the field holds 1003.
			int length = this.Length - 7;
			array[index + 4] = (byte)(length >> 16);
			array[index + 5] = (byte)(length >> 8);
			array[index + 6] = (byte)length;

			index += 7;
			for (int i = 0; i < this._certificates.Count; i++)
			{
				index = WriteVector(array, index, this._certificates[i].GetRawCertData(), 3);
			}
		}

		#endregion

		#region properties

		public X509CertificateChain Certificates
		{
			get { return this._certificates; }
		}

		public override int Length
		{
			get
			{
				// 4 header bytes plus 3 list-length bytes, then a 3-byte prefix per certificate.
				// Raw data is fetched again on each call, so Length and CopyTo must see the same
				// chain.
				int length = 7;

				for (int i = 0; i < this._certificates.Count; i++)
				{
					length += 3 + this._certificates[i].GetRawCertData().Length;
				}

				return length;
			}
		}

		#endregion
	}

	#endregion

	#region certificaterequest

	/// <summary>
	/// Handshake CertificateRequest message: RSA certificates, issued by one of the authorities.
	/// </summary>
	internal class HshkCertRequest : FrgHandshake
	{
		#region fields

		private readonly DistinguishedName[] _names;

		private readonly byte[] _types;

		#endregion

		#region constructors

		public HshkCertRequest(DistinguishedName[] authorities) : base(HshkMessageType.CertificateRequest)
		{
			this._types = new byte[] { 1 };
			// Null authorities become an empty list, so Length and CopyTo need no null checks.
			this._names = authorities ?? new DistinguishedName[0];
		}

		public HshkCertRequest(byte[] buffer, int offset, int length) : base(HshkMessageType.CertificateRequest)
		{
			int end = offset + length;

			offset += 4;
			// The types use a 1-byte length and the authority list a 2-byte length. Each name
			// inside the list has its own 2-byte length.
			this._types = ReadVector(buffer, ref offset, end, 1);
			byte[] list = ReadVector(buffer, ref offset, end, 2);

			ArrayList names = new ArrayList();
			int index = 0;
			while (index < list.Length)
			{
				names.Add(new DistinguishedName(ReadVector(list, ref index, list.Length, 2)));
			}

			this._names = (DistinguishedName[])names.ToArray(typeof(DistinguishedName));
		}

		#endregion

		#region methods

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);

			index = WriteVector(array, index + 4, this._types, 1);
			// The names-list length is Length minus the header (4), the types length byte (1), the
			// types and this 2-byte field. One type and one 50-byte name give Length 60 and a
			// field of 52.
			int length = this.Length - 7 - this._types.Length;
			array[index] = (byte)(length >> 8);
			array[index + 1] = (byte)length;

			index += 2;
			foreach (DistinguishedName name in this._names)
			{
				index = WriteVector(array, index, name.RawData, 2);
			}
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the names of the authorities the server accepts.
		/// </summary>
		public DistinguishedName[] DistinguishedNames
		{
			get { return this._names; }
		}

		public override int Length
		{
			get
			{
				// 4 header bytes, 1 types-length byte and 2 names-length bytes make 7.
				int length = 7 + this._types.Length;

				foreach (DistinguishedName name in this._names)
				{
					length += 2 + name.RawData.Length;
				}

				return length;
			}
		}

		#endregion
	}

	#endregion

	#region certificateverify

	/// <summary>
	/// Handshake CertificateVerify message
	/// </summary>
	internal class HshkCertVerify : FrgHandshake
	{
		#region fields

		private readonly byte[] _signature;

		#endregion

		#region constructors

		public HshkCertVerify(byte[] signature) : base(HshkMessageType.CertificateVerify)
		{
			this._signature = signature;
		}

		public HshkCertVerify(byte[] buffer, int offset, int length) : base(HshkMessageType.CertificateVerify)
		{
			int index = offset + 4;
			// The signature carries a 2-byte length prefix.
			this._signature = ReadVector(buffer, ref index, offset + length, 2);
		}

		#endregion

		#region methods

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);
			WriteVector(array, index + 4, this._signature, 2);
		}

		#endregion

		#region properties

		public override int Length
		{
			// 4 header bytes plus the 2-byte signature length.
			get { return 6 + this._signature.Length; }
		}

		public byte[] Signature
		{
			get { return this._signature; }
		}

		#endregion
	}

	#endregion
}
