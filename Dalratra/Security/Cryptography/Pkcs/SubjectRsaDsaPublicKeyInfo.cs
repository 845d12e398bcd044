using System;
using System.Formats.Asn1;
using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// SubjectPublicKeyInfo of an RSA (rsaEncryption) or DSA (id-dsa) key.
	/// </summary>
	internal class SubjectRsaDsaPublicKeyInfo : RawNode
	{
		internal const string RsaOid = "1.2.840.113549.1.1.1";
		internal const string DsaOid = "1.2.840.10040.4.1";

		private RSAParameters _rsaParameters;
		private DSAParameters _dsaParameters;

		/// <summary>
		/// Initializes a new instance of the SubjectRsaDsaPublicKeyInfo class.
		/// </summary>
		public SubjectRsaDsaPublicKeyInfo()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SubjectRsaDsaPublicKeyInfo class.
		/// </summary>
		/// <param name="parameters">The RSA key.</param>
		public SubjectRsaDsaPublicKeyInfo(RSAParameters parameters) : base(Encode(parameters))
		{
			OnDecoded();
		}

		/// <summary>
		/// Initializes a new instance of the SubjectRsaDsaPublicKeyInfo class.
		/// </summary>
		/// <param name="parameters">The DSA key.</param>
		public SubjectRsaDsaPublicKeyInfo(DSAParameters parameters) : base(Encode(parameters))
		{
			OnDecoded();
		}

		/// <summary>
		/// Gets the RSA key.
		/// </summary>
		public RSAParameters RsaParameters
		{
			get { return _rsaParameters; }
		}

		/// <summary>
		/// Gets the DSA key.
		/// </summary>
		public DSAParameters DsaParameters
		{
			get { return _dsaParameters; }
		}

		/// <summary>
		/// Reads the key from the encoding.
		/// </summary>
		protected override void OnDecoded()
		{
			try
			{
				AsnReader spki = new AsnReader(Value, AsnEncodingRules.DER).ReadSequence();
				AsnReader algorithm = spki.ReadSequence();
				string oid = algorithm.ReadObjectIdentifier();
				var key = new AsnReader(spki.ReadBitString(out _), AsnEncodingRules.DER);
				if (oid == RsaOid)
				{
					AsnReader rsa = key.ReadSequence();
					_rsaParameters.Modulus = ReadUnsigned(rsa);
					_rsaParameters.Exponent = ReadUnsigned(rsa);
				}
				else if (oid == DsaOid)
				{
					AsnReader dss = algorithm.ReadSequence();
					_dsaParameters.P = ReadUnsigned(dss);
					_dsaParameters.Q = ReadUnsigned(dss);
					_dsaParameters.G = ReadUnsigned(dss);
					_dsaParameters.Y = ReadUnsigned(key);
				}
				else
				{
					throw new CryptographicException("Unsupported public key algorithm.");
				}
			}
			catch (AsnContentException e)
			{
				throw new CryptographicException("Invalid public key info.", e);
			}
		}

		/// <summary>
		/// Reads an INTEGER as an unsigned big-endian number.
		/// </summary>
		internal static byte[] ReadUnsigned(AsnReader reader)
		{
			return TrimZeros(reader.ReadIntegerBytes().Span).ToArray();
		}

		/// <summary>
		/// Writes an unsigned big-endian number as an INTEGER.
		/// </summary>
		internal static void WriteUnsigned(AsnWriter writer, ReadOnlySpan<byte> value)
		{
			ReadOnlySpan<byte> trimmed = TrimZeros(value);
			writer.WriteIntegerUnsigned(trimmed.IsEmpty ? new byte[1] : trimmed);
		}

		private static ReadOnlySpan<byte> TrimZeros(ReadOnlySpan<byte> value)
		{
			int i = 0;
			while (i < value.Length && value[i] == 0)
			{
				i++;
			}

			return value.Slice(i);
		}

		/// <summary>
		/// Writes the AlgorithmIdentifier of a DSA key.
		/// </summary>
		internal static void WriteAlgorithm(AsnWriter writer, DSAParameters parameters)
		{
			writer.PushSequence();
			writer.WriteObjectIdentifier(DsaOid);
			writer.PushSequence();
			WriteUnsigned(writer, parameters.P);
			WriteUnsigned(writer, parameters.Q);
			WriteUnsigned(writer, parameters.G);
			writer.PopSequence();
			writer.PopSequence();
		}

		/// <summary>
		/// Writes the AlgorithmIdentifier of an RSA key.
		/// </summary>
		internal static void WriteRsaAlgorithm(AsnWriter writer)
		{
			writer.PushSequence();
			writer.WriteObjectIdentifier(RsaOid);
			writer.WriteNull();
			writer.PopSequence();
		}

		private static byte[] Encode(RSAParameters parameters)
		{
			var key = new AsnWriter(AsnEncodingRules.DER);
			key.PushSequence();
			WriteUnsigned(key, parameters.Modulus);
			WriteUnsigned(key, parameters.Exponent);
			key.PopSequence();

			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			WriteRsaAlgorithm(writer);
			writer.WriteBitString(key.Encode());
			writer.PopSequence();
			return writer.Encode();
		}

		private static byte[] Encode(DSAParameters parameters)
		{
			var key = new AsnWriter(AsnEncodingRules.DER);
			WriteUnsigned(key, parameters.Y);

			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			WriteAlgorithm(writer, parameters);
			writer.WriteBitString(key.Encode());
			writer.PopSequence();
			return writer.Encode();
		}
	}
}
