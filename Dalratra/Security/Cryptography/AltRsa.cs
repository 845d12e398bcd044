using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// The RSA used when FIPS validated algorithms are not demanded; it hands the work to the managed provider.
	/// </summary>
	internal class AltRsa : RSA
	{
		private readonly RSACryptoServiceProvider _rsa = new RSACryptoServiceProvider();

		/// <summary>
		/// Imports the key.
		/// </summary>
		/// <param name="parameters">The key parameters.</param>
		public override void ImportParameters(RSAParameters parameters)
		{
			_rsa.ImportParameters(parameters);
		}

		/// <summary>
		/// Exports the key.
		/// </summary>
		/// <param name="includePrivateParameters">Whether to export the private parameters.</param>
		/// <returns>The key parameters.</returns>
		public override RSAParameters ExportParameters(bool includePrivateParameters)
		{
			return _rsa.ExportParameters(includePrivateParameters);
		}

		/// <summary>
		/// Encrypts data with PKCS#1 v1.5 padding (type 2).
		/// </summary>
		/// <param name="data">The data.</param>
		/// <returns>The encrypted data.</returns>
		public byte[] Encrypt(byte[] data)
		{
			return _rsa.Encrypt(data, false);
		}

		/// <summary>
		/// Decrypts data with PKCS#1 v1.5 padding (type 2).
		/// </summary>
		/// <param name="data">The encrypted data.</param>
		/// <returns>The data.</returns>
		public byte[] Decrypt(byte[] data)
		{
			return _rsa.Decrypt(data, false);
		}

		/// <summary>
		/// Verifies a PKCS#1 v1.5 signature of data.
		/// </summary>
		/// <param name="data">The signed data.</param>
		/// <param name="hash">The hash algorithm of the signature.</param>
		/// <param name="signature">The signature.</param>
		/// <returns>True when the signature is valid.</returns>
		public bool VerifyData(byte[] data, HashAlgorithm hash, byte[] signature)
		{
			return _rsa.VerifyData(data, hash, signature);
		}

		/// <summary>
		/// Releases the key.
		/// </summary>
		/// <param name="disposing">Whether managed resources are released.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_rsa.Clear();
			}

			base.Dispose(disposing);
		}
	}
}
