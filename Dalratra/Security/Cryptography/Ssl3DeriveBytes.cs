using System;
using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// The SSL 3.0 key derivation: MD5(secret + SHA1("A" + secret + random)) + MD5(secret + SHA1("BB" + secret +
	/// random)) + ...; successive GetBytes calls go on along the same output.
	/// </summary>
	internal class Ssl3DeriveBytes : DeriveBytes
	{
		private readonly byte[] _random;
		private readonly byte[] _secret;
		private int _position;

		/// <summary>
		/// Initializes a new instance of the Ssl3DeriveBytes class.
		/// </summary>
		/// <param name="secret">The secret.</param>
		/// <param name="random">The 64 random bytes of both ends.</param>
		public Ssl3DeriveBytes(byte[] secret, byte[] random)
		{
			_secret = (byte[])secret.Clone();
			_random = (byte[])random.Clone();
		}

		/// <summary>
		/// Returns the next bytes of the output.
		/// </summary>
		/// <param name="cb">The number of bytes.</param>
		/// <returns>The bytes.</returns>
		public override byte[] GetBytes(int cb)
		{
			byte[] output = new byte[_position + cb + 16];

			using (MD5 md5 = MD5.Create())
			using (SHA1 sha1 = SHA1.Create())
			{
				for (int i = 0; i * 16 < _position + cb; i++)
				{
					byte[] label = new byte[i + 1];
					for (int j = 0; j <= i; j++)
					{
						label[j] = (byte)('A' + i);
					}

					sha1.Initialize();
					sha1.TransformBlock(label, 0, label.Length, null, 0);
					sha1.TransformBlock(_secret, 0, _secret.Length, null, 0);
					sha1.TransformFinalBlock(_random, 0, _random.Length);

					md5.Initialize();
					md5.TransformBlock(_secret, 0, _secret.Length, null, 0);
					md5.TransformFinalBlock(sha1.Hash, 0, sha1.Hash.Length);
					md5.Hash.CopyTo(output, i * 16);
				}
			}

			byte[] result = new byte[cb];
			Array.Copy(output, _position, result, 0, cb);
			_position += cb;
			return result;
		}

		/// <summary>
		/// Starts the output again from its beginning.
		/// </summary>
		public override void Reset()
		{
			_position = 0;
		}
	}
}
