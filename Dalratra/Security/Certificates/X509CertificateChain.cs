using System.Collections;

namespace Dalratra.Security.Certificates
{
	/// <summary>
	/// A certificate chain, leaf first.
	/// </summary>
	internal class X509CertificateChain
	{
		private readonly ArrayList _certificates = new ArrayList();

		/// <summary>
		/// Gets the number of certificates.
		/// </summary>
		public int Count
		{
			get { return _certificates.Count; }
		}

		/// <summary>
		/// Gets a certificate.
		/// </summary>
		/// <param name="index">The index, 0 for the leaf.</param>
		/// <returns>The certificate.</returns>
		public X509Certificate this[int index]
		{
			get { return (X509Certificate)_certificates[index]; }
		}

		/// <summary>
		/// Adds a certificate at the end of the chain.
		/// </summary>
		/// <param name="certificate">The certificate.</param>
		public void Add(X509Certificate certificate)
		{
			_certificates.Add(certificate);
		}
	}
}
