namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An X.509 CRL (CertificateList), kept as encoded.
	/// </summary>
	internal class CertificateRevocationList : RawNode
	{
	}
}
