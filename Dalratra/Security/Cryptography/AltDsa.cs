using System;
using System.Formats.Asn1;
using System.Security.Cryptography;

using Dalratra.Security.Cryptography.Pkcs;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// The DSA used when FIPS validated algorithms are not demanded; it takes signatures in their X.509 form
	/// SEQUENCE { r INTEGER, s INTEGER } and hands the work to the managed provider.
	/// </summary>
	internal class AltDsa : DSA
	{
		private readonly DSACryptoServiceProvider _dsa = new DSACryptoServiceProvider();

		/// <summary>
		/// Imports the key.
		/// </summary>
		/// <param name="parameters">The key parameters.</param>
		public override void ImportParameters(DSAParameters parameters)
		{
			_dsa.ImportParameters(parameters);
		}

		/// <summary>
		/// Exports the key.
		/// </summary>
		/// <param name="includePrivateParameters">Whether to export the private parameters.</param>
		/// <returns>The key parameters.</returns>
		public override DSAParameters ExportParameters(bool includePrivateParameters)
		{
			return _dsa.ExportParameters(includePrivateParameters);
		}

		/// <summary>
		/// Signs a hash; the signature is r followed by s.
		/// </summary>
		/// <param name="rgbHash">The hash.</param>
		/// <returns>The signature.</returns>
		public override byte[] CreateSignature(byte[] rgbHash)
		{
			return _dsa.CreateSignature(rgbHash);
		}

		/// <summary>
		/// Verifies a signature, r followed by s, of a hash.
		/// </summary>
		/// <param name="rgbHash">The hash.</param>
		/// <param name="rgbSignature">The signature.</param>
		/// <returns>True when the signature is valid.</returns>
		public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
		{
			return _dsa.VerifySignature(rgbHash, rgbSignature);
		}

		/// <summary>
		/// Verifies a signature of data given in its X.509 form.
		/// </summary>
		/// <param name="data">The signed data.</param>
		/// <param name="hash">The hash algorithm of the signature.</param>
		/// <param name="signature">The DER signature.</param>
		/// <returns>True when the signature is valid.</returns>
		public bool VerifyData(byte[] data, HashAlgorithm hash, byte[] signature)
		{
			byte[] rs = FromDer(signature, _dsa.ExportParameters(false).Q.Length);
			return rs != null && _dsa.VerifySignature(hash.ComputeHash(data), rs);
		}

		/// <summary>
		/// Converts a signature r followed by s into its X.509 form.
		/// </summary>
		/// <param name="signature">r followed by s, each half the length.</param>
		/// <returns>The DER signature.</returns>
		internal static byte[] ToDer(byte[] signature)
		{
			int half = signature.Length / 2;
			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			SubjectRsaDsaPublicKeyInfo.WriteUnsigned(writer, new ReadOnlySpan<byte>(signature, 0, half));
			SubjectRsaDsaPublicKeyInfo.WriteUnsigned(writer, new ReadOnlySpan<byte>(signature, half, half));
			writer.PopSequence();
			return writer.Encode();
		}

		/// <summary>
		/// Converts a signature in its X.509 form into r followed by s.
		/// </summary>
		/// <param name="signature">The DER signature.</param>
		/// <param name="size">The length of r and of s, the length of Q.</param>
		/// <returns>r followed by s, or null when the signature is malformed.</returns>
		internal static byte[] FromDer(byte[] signature, int size)
		{
			var result = new byte[2 * size];
			try
			{
				var reader = new AsnReader(signature, AsnEncodingRules.DER).ReadSequence();
				for (int i = 1; i <= 2; i++)
				{
					byte[] value = SubjectRsaDsaPublicKeyInfo.ReadUnsigned(reader);
					if (value.Length > size)
					{
						return null;
					}

					value.CopyTo(result, i * size - value.Length);
				}
			}
			catch (AsnContentException)
			{
				return null;
			}

			return result;
		}

		/// <summary>
		/// Releases the key.
		/// </summary>
		/// <param name="disposing">Whether managed resources are released.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_dsa.Clear();
			}

			base.Dispose(disposing);
		}
	}
}
