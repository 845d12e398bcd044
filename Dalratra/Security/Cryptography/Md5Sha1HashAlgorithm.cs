using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// MD5 and SHA-1 run side by side; the hash is MD5 followed by SHA-1 (36 bytes), as TLS hashes its handshake.
	/// </summary>
	internal class Md5Sha1HashAlgorithm : HashAlgorithm
	{
		private readonly HashAlgorithm _md5 = System.Security.Cryptography.MD5.Create();
		private readonly HashAlgorithm _sha1 = System.Security.Cryptography.SHA1.Create();

		/// <summary>
		/// Initializes a new instance of the Md5Sha1HashAlgorithm class.
		/// </summary>
		public Md5Sha1HashAlgorithm()
		{
			HashSizeValue = 288;
		}

		/// <summary>
		/// Gets the running MD5.
		/// </summary>
		public HashAlgorithm MD5
		{
			get { return _md5; }
		}

		/// <summary>
		/// Gets the running SHA-1.
		/// </summary>
		public HashAlgorithm SHA1
		{
			get { return _sha1; }
		}

		/// <summary>
		/// Starts both hashes anew.
		/// </summary>
		public override void Initialize()
		{
			_md5.Initialize();
			_sha1.Initialize();
		}

		/// <summary>
		/// Hashes data into both hashes.
		/// </summary>
		/// <param name="array">The data.</param>
		/// <param name="ibStart">The offset of the data.</param>
		/// <param name="cbSize">The length of the data.</param>
		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			_md5.TransformBlock(array, ibStart, cbSize, null, 0);
			_sha1.TransformBlock(array, ibStart, cbSize, null, 0);
		}

		/// <summary>
		/// Finishes both hashes.
		/// </summary>
		/// <returns>MD5 followed by SHA-1.</returns>
		protected override byte[] HashFinal()
		{
			_md5.TransformFinalBlock(new byte[0], 0, 0);
			_sha1.TransformFinalBlock(new byte[0], 0, 0);

			byte[] hash = new byte[36];
			_md5.Hash.CopyTo(hash, 0);
			_sha1.Hash.CopyTo(hash, 16);
			return hash;
		}

		/// <summary>
		/// Releases both hashes.
		/// </summary>
		/// <param name="disposing">Whether managed resources are released.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_md5.Clear();
				_sha1.Clear();
			}

			base.Dispose(disposing);
		}
	}
}
