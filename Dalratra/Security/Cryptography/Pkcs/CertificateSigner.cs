/*
 * Picks a signature algorithm identifier and hash name for a hash/key algorithm pair, then signs
 * data with either a certification authority's certificate or a newly created RSA or DSA key. Both
 * public constructors chain into the private one, which rejects DSA with any hash but SHA-1. The
 * certificate constructor takes its key algorithm from the certificate. Sign tries the
 * certificate, then RSA, then DSA. The key-info exports need a generated key, so they only work
 * after the key-size constructor.
 */
using System;
using System.Security.Cryptography;

using Dalratra.Security.Certificates;

namespace Dalratra.Security.Cryptography.Pkcs
{
	/// <summary>
	/// CertificateSigner
	/// </summary>
	internal class CertificateSigner
	{
		/// <summary>
		/// CertificateSigner
		/// </summary>
		/// <param name="signatureHashAlgorithm">signatureHashAlgorithm</param>
		/// <param name="certificationAuthority">certificationAuthority</param>
		public CertificateSigner(HashAlgorithmType signatureHashAlgorithm, X509Certificate certificationAuthority)
			: this(signatureHashAlgorithm, certificationAuthority.Algorithm)
		{
			// This runs only after the private constructor has validated the pair, so an
			// unsupported combination throws before _ca is set; no key pair is created on this
			// path.
			_ca = certificationAuthority;
		}

		/// <summary>
		/// CertificateSigner
		/// </summary>
		/// <param name="signatureHashAlgorithm">signatureHashAlgorithm</param>
		/// <param name="keyAlgorithm">keyAlgorithm</param>
		private CertificateSigner(HashAlgorithmType signatureHashAlgorithm, CertificateKeyAlgorithm keyAlgorithm)
		{
			// For example, SHA256 with Rsa stores "SHA256" and its identifier, while SHA256 with
			// Dsa throws. SHA1 is the only case that accepts DSA, and it picks a separate
			// identifier for it.
			switch (signatureHashAlgorithm)
			{
				case HashAlgorithmType.MD5:
					if (keyAlgorithm == CertificateKeyAlgorithm.Dsa)
					{
						throw new CryptographicException("MD5 cannot be used with DSA.");
					}

					_signatureAlgorithm = new ObjectIdentifier("1.2.840.113549.1.1.4");
					_hashName = "MD5";
					break;

				case HashAlgorithmType.SHA1:
					_signatureAlgorithm = keyAlgorithm == CertificateKeyAlgorithm.Dsa ? new ObjectIdentifier("1.2.840.10040.4.3") : new ObjectIdentifier("1.2.840.113549.1.1.5");
					_hashName = "SHA1";
					break;

				case HashAlgorithmType.SHA256:
					if (keyAlgorithm == CertificateKeyAlgorithm.Dsa)
					{
						throw new CryptographicException("SHA-256 cannot be used with DSA.");
					}

					_signatureAlgorithm = new ObjectIdentifier("1.2.840.113549.1.1.11");
					_hashName = "SHA256";
					break;

				case HashAlgorithmType.SHA384:
					if (keyAlgorithm == CertificateKeyAlgorithm.Dsa)
					{
						throw new CryptographicException("SHA-384 cannot be used with DSA.");
					}

					_signatureAlgorithm = new ObjectIdentifier("1.2.840.113549.1.1.12");
					_hashName = "SHA384";
					break;

				case HashAlgorithmType.SHA512:
					if (keyAlgorithm == CertificateKeyAlgorithm.Dsa)
					{
						throw new CryptographicException("SHA-512 cannot be used with DSA.");
					}

					_signatureAlgorithm = new ObjectIdentifier("1.2.840.113549.1.1.13");
					_hashName = "SHA512";
					break;

				default:
					throw new ArgumentException("Unsupported signature hash algorithm.", nameof(signatureHashAlgorithm));
			}

			_keyAlgorithm = keyAlgorithm;
			_signatureHashAlgorithm = signatureHashAlgorithm;
		}

		/// <summary>
		/// CertificateSigner
		/// </summary>
		/// <param name="signatureHashAlgorithm">signatureHashAlgorithm</param>
		/// <param name="keyAlgorithm">keyAlgorithm</param>
		/// <param name="keySize">keySize</param>
		public CertificateSigner(HashAlgorithmType signatureHashAlgorithm, CertificateKeyAlgorithm keyAlgorithm, int keySize)
			: this(signatureHashAlgorithm, keyAlgorithm)
		{
			// The hash/key pair is already validated by the chained constructor; keySize goes
			// straight to the provider, which holds a new key of that size.
			switch (keyAlgorithm)
			{
				case CertificateKeyAlgorithm.Rsa:
					_rsa = new RSACryptoServiceProvider(keySize);
					break;

				case CertificateKeyAlgorithm.Dsa:
					_dsa = new DSACryptoServiceProvider(keySize);
					break;

				default:
					// Any key algorithm other than Rsa or Dsa ends up here, because the private
					// constructor does not check the key algorithm for supported hashes.
					throw new CryptographicException("Unsupported key algorithm.");
			}
		}

		/// <summary>
		/// Sign
		/// </summary>
		/// <param name="data">The data</param>
		/// <returns>Signed byte[] data</returns>
		public byte[] Sign(byte[] data)
		{
			// Sign with CA private key
			if (_ca != null)
			{
				// Only this path hashes the data itself and passes just the digest to
				// ComputeSignature; the RSA and DSA paths hand raw data to SignData, which hashes
				// internally.
				var crypt = (HashAlgorithm)CryptoHelper.CreateAlgorithm(_hashName, true);
				var hash = crypt.ComputeHash(data);

				return _ca.ComputeSignature(hash, _signatureHashAlgorithm, true);
			}

			// Sign with RSA private key
			if (_rsa != null)
			{
				return _rsa.SignData(data, _hashName);
			}

			// Sign with DSA private key
			if (_dsa != null)
			{
				// This provider's SignData always uses SHA-1, which matches the only hash the
				// constructor allows with DSA; its raw signature is passed through AltDsa.ToDer.
				return AltDsa.ToDer(_dsa.SignData(data));
			}

			// Should never get here
			throw new CryptographicException("Unable to sign hash.");
		}

		/// <summary>
		/// ToPrivateKeyInfo
		/// </summary>
		/// <returns>RsaDsaPrivateKeyInfo</returns>
		public RsaDsaPrivateKeyInfo ToPrivateKeyInfo()
		{
			if (_rsa != null)
			{
				// Passing true exports the private parameters as well, which exist only for a
				// signer built with a key size.
				return new RsaDsaPrivateKeyInfo(_rsa.ExportParameters(true));
			}

			if (_dsa != null)
			{
				return new RsaDsaPrivateKeyInfo(_dsa.ExportParameters(true));
			}

			throw new CryptographicException("Unable to construct private key info.");
		}

		/// <summary>
		/// ToPublicKeyInfo
		/// </summary>
		/// <returns>SubjectRsaDsaPublicKeyInfo</returns>
		public SubjectRsaDsaPublicKeyInfo ToPublicKeyInfo()
		{
			if (_rsa != null)
			{
				// Passing false exports only the public parameters.
				return new SubjectRsaDsaPublicKeyInfo(_rsa.ExportParameters(false));
			}

			if (_dsa != null)
			{
				return new SubjectRsaDsaPublicKeyInfo(_dsa.ExportParameters(false));
			}

			throw new CryptographicException("Unable to construct public key info.");
		}

		public CertificateKeyAlgorithm KeyAlgorithm { get { return _keyAlgorithm; } }

		public ObjectIdentifier SignatureAlgorithm { get { return _signatureAlgorithm; } }

		private readonly string _hashName;

		private readonly X509Certificate _ca;

		private readonly DSACryptoServiceProvider _dsa;

		private readonly CertificateKeyAlgorithm _keyAlgorithm;

		private readonly RSACryptoServiceProvider _rsa;

		private readonly ObjectIdentifier _signatureAlgorithm;

		private readonly HashAlgorithmType _signatureHashAlgorithm;
	}
}
