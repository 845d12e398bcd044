using System;
using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// HMAC over the given hash type (MD5 or SHA-1); the BCL's HMACMD5 and HMACSHA1 do the work.
	/// </summary>
	internal class HmacHashAlgorithm : KeyedHashAlgorithm
	{
		private readonly HMAC _hmac;

		/// <summary>
		/// Initializes a new instance of the HmacHashAlgorithm class.
		/// </summary>
		/// <param name="hashType">The hash type, an MD5 or SHA1 class.</param>
		/// <param name="key">The key.</param>
		public HmacHashAlgorithm(Type hashType, byte[] key)
		{
			if (typeof(MD5).IsAssignableFrom(hashType))
			{
				_hmac = new HMACMD5(key);
			}
			else if (typeof(SHA1).IsAssignableFrom(hashType))
			{
				_hmac = new HMACSHA1(key);
			}
			else
			{
				throw new NotSupportedException("Unsupported MAC algorithm.");
			}

			KeyValue = (byte[])key.Clone();
			HashSizeValue = _hmac.HashSize;
		}

		/// <summary>
		/// Starts the MAC anew.
		/// </summary>
		public override void Initialize()
		{
			_hmac.Initialize();
		}

		/// <summary>
		/// Hashes data.
		/// </summary>
		/// <param name="array">The data.</param>
		/// <param name="ibStart">The offset of the data.</param>
		/// <param name="cbSize">The length of the data.</param>
		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			_hmac.TransformBlock(array, ibStart, cbSize, null, 0);
		}

		/// <summary>
		/// Finishes the MAC.
		/// </summary>
		/// <returns>The MAC.</returns>
		protected override byte[] HashFinal()
		{
			_hmac.TransformFinalBlock(new byte[0], 0, 0);
			byte[] hash = _hmac.Hash;
			_hmac.Initialize();
			return hash;
		}

		/// <summary>
		/// Releases the HMAC.
		/// </summary>
		/// <param name="disposing">Whether managed resources are released.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_hmac.Clear();
			}

			base.Dispose(disposing);
		}
	}
}
