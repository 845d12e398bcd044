using System.Security.Cryptography;

using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// Diffie-Hellman domain parameters and public value, as big-endian unsigned integers.
	/// </summary>
	internal class DiffieHellmanAlgorithmParams
	{
		/// <summary>Gets or sets the prime modulus.</summary>
		public byte[] P { get; set; }

		/// <summary>Gets or sets the generator.</summary>
		public byte[] G { get; set; }

		/// <summary>Gets or sets the public value g^x mod p.</summary>
		public byte[] Y { get; set; }
	}

	/// <summary>
	/// Finite-field Diffie-Hellman key agreement, on BouncyCastle's big integers.
	/// </summary>
	internal class AltDiffieHellmanAlgorithm
	{
		private BigInteger _g;
		private BigInteger _p;
		private BigInteger _x;

		/// <summary>
		/// Takes the domain parameters and makes a new private value.
		/// </summary>
		/// <param name="parameters">The parameters; P and G are used.</param>
		public void ImportParameters(DiffieHellmanAlgorithmParams parameters)
		{
			_p = new BigInteger(1, parameters.P);
			_g = new BigInteger(1, parameters.G);

			SecureRandom random = new SecureRandom();
			do
			{
				_x = new BigInteger(_p.BitLength - 1, random);
			}
			while (_x.BitLength < 2);
		}

		/// <summary>
		/// Returns the public value g^x mod p.
		/// </summary>
		/// <returns>The public value.</returns>
		public byte[] GetPublicKey()
		{
			return _g.ModPow(_x, _p).ToByteArrayUnsigned();
		}

		/// <summary>
		/// Returns the shared secret y^x mod p, without leading zero bytes.
		/// </summary>
		/// <param name="otherY">The other end's public value.</param>
		/// <returns>The shared secret.</returns>
		public byte[] GetSharedSecretKey(byte[] otherY)
		{
			BigInteger y = new BigInteger(1, otherY);
			if (y.CompareTo(BigInteger.One) <= 0 || y.CompareTo(_p.Subtract(BigInteger.One)) >= 0)
			{
				throw new CryptographicException("Invalid Diffie-Hellman public value.");
			}

			return y.ModPow(_x, _p).ToByteArrayUnsigned();
		}
	}
}
