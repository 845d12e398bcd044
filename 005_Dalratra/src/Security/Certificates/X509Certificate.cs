using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Dalratra.Security.Cryptography;
using Dalratra.Security.Cryptography.Pkcs;

namespace Dalratra.Security.Certificates
{
	/// <summary>
	/// An X.509 certificate decoded from its DER encoding; the BCL's X509Certificate2 does the work.
	/// </summary>
	internal class X509Certificate : RawNode
	{
		private X509Certificate2 _certificate;

		/// <summary>
		/// Initializes a new instance of the X509Certificate class, to be filled by decoding.
		/// </summary>
		public X509Certificate()
		{
		}

		/// <summary>
		/// Gets the handle of the certificate, zero when the encoding was not a valid certificate.
		/// </summary>
		public IntPtr Handle
		{
			get { return _certificate == null ? IntPtr.Zero : _certificate.Handle; }
		}

		/// <summary>
		/// Gets the public key algorithm.
		/// </summary>
		public CertificateKeyAlgorithm Algorithm
		{
			get { return _certificate.PublicKey.Oid.Value == SubjectRsaDsaPublicKeyInfo.DsaOid ? CertificateKeyAlgorithm.Dsa : CertificateKeyAlgorithm.Rsa; }
		}

		/// <summary>
		/// Returns the DER encoding of the certificate.
		/// </summary>
		/// <returns>The encoding.</returns>
		public byte[] GetRawCertData()
		{
			return (byte[])Value.Clone();
		}

		/// <summary>
		/// Signs a hash with the certificate's private key; a DSA signature is given in its X.509 form.
		/// </summary>
		/// <param name="hash">The hash.</param>
		/// <param name="algorithm">The hash algorithm.</param>
		/// <param name="certificateSignature">True for the signature of a certificate or request.</param>
		/// <returns>The signature.</returns>
		public byte[] ComputeSignature(byte[] hash, HashAlgorithmType algorithm, bool certificateSignature)
		{
			AsymmetricAlgorithm key = _certificate == null || !_certificate.HasPrivateKey ? null : _certificate.PrivateKey;
			if (key is RSACryptoServiceProvider rsa && algorithm != HashAlgorithmType.MD5SHA1)
			{
				return rsa.SignHash(hash, CryptoConfig.MapNameToOID(algorithm.ToString()));
			}

			if (key is DSA dsa && algorithm == HashAlgorithmType.SHA1)
			{
				return AltDsa.ToDer(dsa.CreateSignature(hash));
			}

			throw new CryptographicException("Unable to sign hash.");
		}

		/// <summary>
		/// Reads the certificate from the encoding.
		/// </summary>
		protected override void OnDecoded()
		{
			try
			{
				_certificate = new X509Certificate2(Value);
			}
			catch (CryptographicException)
			{
				_certificate = null;
			}
		}
	}
}
