namespace Dalratra.Net
{
	using System.Security.Cryptography;

	using Dalratra.Security.Certificates;
	using Dalratra.Security.Cryptography;

	#region settings

	/// <summary>
	/// Gives the client's certificate chain when a server asks for one.
	/// </summary>
	internal interface ICertificateChainProvider
	{
		/// <summary>
		/// Returns the chain to send, leaf first; null or empty sends none.
		/// </summary>
		X509CertificateChain GetChain(CertificateChainProviderRequestInfo info);
	}

	/// <summary>
	/// Judges the remote end's certificate chain.
	/// </summary>
	internal interface ICertificateValidator
	{
		/// <summary>
		/// Returns whether the chain is accepted, or why not.
		/// </summary>
		TlsSslCertificateAcceptance Validate(CertificateValidatorRequestInfo info);
	}

	/// <summary>
	/// The options of a TLS/SSL connection.
	/// </summary>
	internal class TlsSslSecuritySettings
	{
		/// <summary>
		/// Gets or sets the authorities named in a server's CertificateRequest.
		/// </summary>
		public DistinguishedName[] Authorities { get; set; }

		/// <summary>
		/// Gets or sets the server's certificate chain, leaf first, the leaf with its private key.
		/// </summary>
		public X509CertificateChain CertificateChain { get; set; }

		/// <summary>
		/// Gets or sets what a server asks of the client's certificate.
		/// </summary>
		public TlsSslCertificatePolicy CertificatePolicy { get; set; }

		/// <summary>
		/// Gets or sets what gives a client's certificate chain.
		/// </summary>
		public ICertificateChainProvider CertificateProvider { get; set; }

		/// <summary>
		/// Gets or sets what judges the remote end's certificates.
		/// </summary>
		public ICertificateValidator CertificateValidator { get; set; }

		/// <summary>
		/// Gets or sets the host name the server's certificate must name.
		/// </summary>
		public string CommonName { get; set; }

		public TlsSslConnectionSettings ConnectionSettings { get; set; }

		public TlsSslConnectionEnd Entity { get; set; }

		/// <summary>
		/// Gets or sets a server's Diffie-Hellman group (P and G) for the DHE and DH_anon suites.
		/// </summary>
		public DiffieHellmanAlgorithmParams EphemeralDiffieHellmanParameters { get; set; }

		public TlsSslProtocolVersionFlag ProtocolVersion { get; set; }

		/// <summary>
		/// Gets or sets the ID of the session a client asks to resume.
		/// </summary>
		public string SessionId { get; set; }

		public TlsSslCipherSuite Suites { get; set; }

		/// <summary>
		/// Gets or sets a server's temporary RSA key for exportable suites.
		/// </summary>
		public RSAParameters TemporaryRsaParameters { get; set; }
	}

	#endregion
}
