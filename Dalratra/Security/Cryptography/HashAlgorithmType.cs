namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// The hash algorithms used for signatures.
	/// </summary>
	internal enum HashAlgorithmType
	{
		/// <summary>MD5.</summary>
		MD5,

		/// <summary>SHA-1.</summary>
		SHA1,

		/// <summary>SHA-256.</summary>
		SHA256,

		/// <summary>SHA-384.</summary>
		SHA384,

		/// <summary>SHA-512.</summary>
		SHA512,

		/// <summary>MD5 and SHA-1 side by side (36 bytes), as TLS signs its handshake.</summary>
		MD5SHA1
	}
}
