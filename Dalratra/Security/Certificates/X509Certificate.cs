using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Dalratra.Helpers;
using Dalratra.Security.Cryptography;
using Dalratra.Security.Cryptography.Pkcs;

using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Security;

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
		/// Initializes a new instance of the X509Certificate class from a BCL certificate, with its private key if it
		/// has one.
		/// </summary>
		/// <param name="certificate">The certificate.</param>
		public X509Certificate(X509Certificate2 certificate)
			: base(certificate.RawData)
		{
			_certificate = certificate;
		}

		/// <summary>
		/// Gets the subject's common name.
		/// </summary>
		public string CommonName
		{
			get { return _certificate.GetNameInfo(X509NameType.SimpleName, false); }
		}

		/// <summary>
		/// Gets the length of the public key in bits.
		/// </summary>
		public int KeySize
		{
			get { return _certificate.PublicKey.Key.KeySize; }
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
		/// <param name="certificateSignature">True for the signature of a certificate or request, false for a TLS
		/// handshake; both get the same signature form here.</param>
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

			if (key is RSA rsaKey && algorithm == HashAlgorithmType.MD5SHA1)
			{
				return RsaBlock(true, true, DotNetUtilities.GetRsaKeyPair(rsaKey.ExportParameters(true)).Private, hash);
			}

			throw new CryptographicException("Unable to sign hash.");
		}

		/// <summary>
		/// Decrypts data with the certificate's RSA private key.
		/// </summary>
		/// <param name="data">The encrypted data.</param>
		/// <param name="pkcs1">True for PKCS#1 v1.5 padding (type 2), false for raw RSA.</param>
		/// <returns>The data.</returns>
		public byte[] DecryptData(byte[] data, bool pkcs1)
		{
			RSA key = _certificate.PrivateKey as RSA;
			if (key == null)
			{
				throw new CryptographicException("The certificate has no RSA private key.");
			}

			return RsaBlock(false, pkcs1, DotNetUtilities.GetRsaKeyPair(key.ExportParameters(true)).Private, data);
		}

		/// <summary>
		/// Returns the public RSA key.
		/// </summary>
		/// <returns>The public key parameters.</returns>
		public RSAParameters GetRsaParameters()
		{
			return ((RSA)_certificate.PublicKey.Key).ExportParameters(false);
		}

		/// <summary>
		/// Verifies an RSA signature of a hash with the public key; MD5SHA1 is the raw 36-byte form of TLS.
		/// </summary>
		/// <param name="hash">The hash.</param>
		/// <param name="algorithm">The hash algorithm.</param>
		/// <param name="signature">The signature.</param>
		/// <returns>True when the signature is valid.</returns>
		public bool VerifySignature(byte[] hash, HashAlgorithmType algorithm, byte[] signature)
		{
			if (algorithm != HashAlgorithmType.MD5SHA1)
			{
				return ((RSACryptoServiceProvider)_certificate.PublicKey.Key).VerifyHash(hash, CryptoConfig.MapNameToOID(algorithm.ToString()), signature);
			}

			try
			{
				return RndHelper.Compare(hash, RsaBlock(false, true, DotNetUtilities.GetRsaPublicKey(GetRsaParameters()), signature));
			}
			catch (InvalidCipherTextException)
			{
				return false;
			}
		}

		private static byte[] RsaBlock(bool forEncryption, bool pkcs1, ICipherParameters key, byte[] data)
		{
			IAsymmetricBlockCipher cipher = pkcs1 ? new Pkcs1Encoding(new RsaEngine()) : new RsaEngine();
			cipher.Init(forEncryption, key);
			return cipher.ProcessBlock(data, 0, data.Length);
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
