using System.Formats.Asn1;
using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// PKCS#8 PrivateKeyInfo of an RSA or DSA key.
	/// </summary>
	internal class RsaDsaPrivateKeyInfo : RawNode
	{
		/// <summary>
		/// Initializes a new instance of the RsaDsaPrivateKeyInfo class.
		/// </summary>
		/// <param name="parameters">The RSA key with its private parameters.</param>
		public RsaDsaPrivateKeyInfo(RSAParameters parameters) : base(Encode(parameters))
		{
		}

		/// <summary>
		/// Initializes a new instance of the RsaDsaPrivateKeyInfo class.
		/// </summary>
		/// <param name="parameters">The DSA key with its private parameters.</param>
		public RsaDsaPrivateKeyInfo(DSAParameters parameters) : base(Encode(parameters))
		{
		}

		private static byte[] Encode(RSAParameters parameters)
		{
			// RSAPrivateKey (PKCS#1).
			var key = new AsnWriter(AsnEncodingRules.DER);
			key.PushSequence();
			key.WriteInteger(0);
			foreach (byte[] value in new[] { parameters.Modulus, parameters.Exponent, parameters.D, parameters.P, parameters.Q, parameters.DP, parameters.DQ, parameters.InverseQ })
			{
				SubjectRsaDsaPublicKeyInfo.WriteUnsigned(key, value);
			}

			key.PopSequence();

			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			writer.WriteInteger(0);
			SubjectRsaDsaPublicKeyInfo.WriteRsaAlgorithm(writer);
			writer.WriteOctetString(key.Encode());
			writer.PopSequence();
			return writer.Encode();
		}

		private static byte[] Encode(DSAParameters parameters)
		{
			var key = new AsnWriter(AsnEncodingRules.DER);
			SubjectRsaDsaPublicKeyInfo.WriteUnsigned(key, parameters.X);

			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			writer.WriteInteger(0);
			SubjectRsaDsaPublicKeyInfo.WriteAlgorithm(writer, parameters);
			writer.WriteOctetString(key.Encode());
			writer.PopSequence();
			return writer.Encode();
		}
	}
}
