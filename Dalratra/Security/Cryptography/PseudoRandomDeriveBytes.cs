using System;
using System.Security.Cryptography;
using System.Text;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// The TLS 1.0/1.1 pseudo-random function: P_MD5(S1, label + seed) XOR P_SHA1(S2, label + seed); successive
	/// GetBytes calls go on along the same output.
	/// </summary>
	internal class PseudoRandomDeriveBytes : DeriveBytes
	{
		private readonly byte[] _secret;
		private readonly byte[] _seed;
		private int _position;

		/// <summary>
		/// Initializes a new instance of the PseudoRandomDeriveBytes class.
		/// </summary>
		/// <param name="secret">The secret.</param>
		/// <param name="label">The label.</param>
		/// <param name="seed">The seed.</param>
		public PseudoRandomDeriveBytes(byte[] secret, string label, byte[] seed)
		{
			_secret = (byte[])secret.Clone();
			byte[] labelBytes = Encoding.ASCII.GetBytes(label);
			_seed = new byte[labelBytes.Length + seed.Length];
			labelBytes.CopyTo(_seed, 0);
			seed.CopyTo(_seed, labelBytes.Length);
		}

		/// <summary>
		/// Returns the next bytes of the output.
		/// </summary>
		/// <param name="cb">The number of bytes.</param>
		/// <returns>The bytes.</returns>
		public override byte[] GetBytes(int cb)
		{
			int half = (_secret.Length + 1) / 2;
			byte[] s1 = new byte[half];
			byte[] s2 = new byte[half];
			Array.Copy(_secret, 0, s1, 0, half);
			Array.Copy(_secret, _secret.Length - half, s2, 0, half);

			byte[] md5;
			byte[] sha1;
			using (HMAC hmac = new HMACMD5(s1))
			{
				md5 = Expand(hmac, _position + cb);
			}

			using (HMAC hmac = new HMACSHA1(s2))
			{
				sha1 = Expand(hmac, _position + cb);
			}

			byte[] result = new byte[cb];
			for (int i = 0; i < cb; i++)
			{
				result[i] = (byte)(md5[_position + i] ^ sha1[_position + i]);
			}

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

		private byte[] Expand(HMAC hmac, int length)
		{
			byte[] result = new byte[length];
			byte[] a = _seed;

			for (int i = 0; i < length; i += hmac.HashSize / 8)
			{
				a = hmac.ComputeHash(a);

				byte[] input = new byte[a.Length + _seed.Length];
				a.CopyTo(input, 0);
				_seed.CopyTo(input, a.Length);
				byte[] block = hmac.ComputeHash(input);
				Array.Copy(block, 0, result, i, Math.Min(block.Length, length - i));
			}

			return result;
		}
	}
}
