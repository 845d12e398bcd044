namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// The public key algorithms of a certificate.
	/// </summary>
	internal enum CertificateKeyAlgorithm
	{
		/// <summary>RSA; must stay 0.</summary>
		Rsa = 0,

		/// <summary>DSA.</summary>
		Dsa = 1
	}
}
