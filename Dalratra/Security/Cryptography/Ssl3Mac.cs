using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// What an SSL 3.0 MAC authenticates.
	/// </summary>
	internal enum Ssl3MacType
	{
		/// <summary>The handshake messages (Finished, CertificateVerify), keyed with the master secret.</summary>
		Handshake,

		/// <summary>A record, keyed with the MAC write secret.</summary>
		Record
	}

	/// <summary>
	/// The SSL 3.0 MAC: hash(secret + pad2 + hash(secret + pad1 + data)) for a record, and
	/// hash(secret + pad2 + hash(messages + secret + pad1)) for the handshake.
	/// </summary>
	internal class Ssl3Mac : KeyedHashAlgorithm
	{
		private readonly string _hashName;
		private readonly HashAlgorithm _hash;
		private readonly Ssl3MacType _type;
		private bool _started;

		/// <summary>
		/// Initializes a new instance of the Ssl3Mac class.
		/// </summary>
		/// <param name="hashName">"MD5" or "SHA1".</param>
		/// <param name="secret">The secret.</param>
		/// <param name="type">What the MAC authenticates.</param>
		public Ssl3Mac(string hashName, byte[] secret, Ssl3MacType type)
		{
			_hashName = hashName;
			_hash = (HashAlgorithm)CryptoHelper.CreateAlgorithm(hashName, true);
			_type = type;
			KeyValue = (byte[])secret.Clone();
			HashSizeValue = _hash.HashSize;
		}

		/// <summary>
		/// Finishes the handshake MAC from the running inner hash of the messages.
		/// </summary>
		/// <param name="innerHash">The running hash of the messages (and sender).</param>
		/// <returns>The MAC.</returns>
		public byte[] CalculateHash(HashAlgorithm innerHash)
		{
			if (_type != Ssl3MacType.Handshake)
			{
				throw new CryptographicException("Not a handshake MAC.");
			}

			byte[] pad = Pad(0x36);
			innerHash.TransformBlock(KeyValue, 0, KeyValue.Length, null, 0);
			innerHash.TransformFinalBlock(pad, 0, pad.Length);
			return Outer(innerHash.Hash);
		}

		/// <summary>
		/// Starts the MAC anew.
		/// </summary>
		public override void Initialize()
		{
			_hash.Initialize();
			_started = false;
		}

		/// <summary>
		/// Hashes record data.
		/// </summary>
		/// <param name="array">The data.</param>
		/// <param name="ibStart">The offset of the data.</param>
		/// <param name="cbSize">The length of the data.</param>
		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			if (!_started)
			{
				byte[] pad = Pad(0x36);
				_hash.TransformBlock(KeyValue, 0, KeyValue.Length, null, 0);
				_hash.TransformBlock(pad, 0, pad.Length, null, 0);
				_started = true;
			}

			_hash.TransformBlock(array, ibStart, cbSize, null, 0);
		}

		/// <summary>
		/// Finishes the record MAC.
		/// </summary>
		/// <returns>The MAC.</returns>
		protected override byte[] HashFinal()
		{
			HashCore(new byte[0], 0, 0);
			_hash.TransformFinalBlock(new byte[0], 0, 0);
			byte[] inner = _hash.Hash;
			Initialize();
			return Outer(inner);
		}

		/// <summary>
		/// Releases the hash.
		/// </summary>
		/// <param name="disposing">Whether managed resources are released.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_hash.Clear();
			}

			base.Dispose(disposing);
		}

		private byte[] Outer(byte[] inner)
		{
			using (HashAlgorithm hash = (HashAlgorithm)CryptoHelper.CreateAlgorithm(_hashName, true))
			{
				byte[] pad = Pad(0x5C);
				hash.TransformBlock(KeyValue, 0, KeyValue.Length, null, 0);
				hash.TransformBlock(pad, 0, pad.Length, null, 0);
				hash.TransformFinalBlock(inner, 0, inner.Length);
				return hash.Hash;
			}
		}

		private byte[] Pad(byte value)
		{
			byte[] pad = new byte[HashSizeValue == 128 ? 48 : 40];
			for (int i = 0; i < pad.Length; i++)
			{
				pad[i] = value;
			}

			return pad;
		}
	}
}
