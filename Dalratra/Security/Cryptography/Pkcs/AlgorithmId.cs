using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// AlgorithmIdentifier { algorithm OBJECT IDENTIFIER, parameters ANY OPTIONAL } of a signature.
	/// </summary>
	internal class AlgorithmId : IAsn1Node
	{
		private OidNode _algorithm;
		private RawNode _parameters;

		/// <summary>
		/// Initializes a new instance of the AlgorithmId class.
		/// </summary>
		public AlgorithmId()
		{
		}

		/// <summary>
		/// Gives the hash algorithm of the signature algorithm.
		/// </summary>
		/// <returns>The hash algorithm.</returns>
		public HashAlgorithmType ToDigestAlgorithm()
		{
			switch (_algorithm.Oid.Value)
			{
				case "1.2.840.113549.1.1.4":
					return HashAlgorithmType.MD5;

				case "1.2.840.113549.1.1.5":
				case "1.2.840.10040.4.3":
					return HashAlgorithmType.SHA1;

				case "1.2.840.113549.1.1.11":
					return HashAlgorithmType.SHA256;

				case "1.2.840.113549.1.1.12":
					return HashAlgorithmType.SHA384;

				case "1.2.840.113549.1.1.13":
					return HashAlgorithmType.SHA512;

				default:
					throw new CryptographicException("Unsupported signature algorithm.");
			}
		}

		/// <summary>
		/// Gives the key algorithm of the signature algorithm.
		/// </summary>
		/// <returns>The key algorithm.</returns>
		public CertificateKeyAlgorithm ToKeyAlgorithm()
		{
			// The digest mapping knows every supported identifier and throws for the others.
			ToDigestAlgorithm();
			return _algorithm.Oid.Value == "1.2.840.10040.4.3" ? CertificateKeyAlgorithm.Dsa : CertificateKeyAlgorithm.Rsa;
		}

		#region IAsn1Node Members

		/// <summary>
		/// Indicates the beginning of the node.
		/// </summary>
		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		/// <summary>
		/// Gives the node for a child.
		/// </summary>
		IAsn1Node IAsn1Node.NewNode(Asn1Type type, bool constructed, int position)
		{
			switch (position)
			{
				case 0:
					_algorithm = new OidNode();
					return _algorithm;

				case 1:
					_parameters = new RawNode();
					return _parameters;

				default:
					return null;
			}
		}

		/// <summary>
		/// Indicates the end of the node.
		/// </summary>
		void IAsn1Node.End()
		{
			if (_algorithm == null)
			{
				throw new CryptographicException("Algorithm identifier not found.");
			}
		}

		/// <summary>
		/// Appends content of the node.
		/// </summary>
		void IAsn1Node.AppendData(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Writes the node to the encoder.
		/// </summary>
		void IAsn1Node.Write(Asn1Encoder output)
		{
			output.WriteSequence(_algorithm, _parameters);
		}

		#endregion
	}
}
