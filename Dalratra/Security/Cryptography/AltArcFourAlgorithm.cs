using System.Security.Cryptography;

using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// The RC4 stream cipher, which the BCL lacks; BouncyCastle's RC4Engine does the work.
	/// </summary>
	internal class AltArcFourAlgorithm : SymmetricAlgorithm
	{
		/// <summary>
		/// Initializes a new instance of the AltArcFourAlgorithm class.
		/// </summary>
		public AltArcFourAlgorithm()
		{
			LegalKeySizesValue = new[] { new KeySizes(40, 2048, 8) };
			LegalBlockSizesValue = new[] { new KeySizes(8, 8, 0) };
			BlockSizeValue = 8;
			FeedbackSizeValue = 8;
			KeySizeValue = 128;
		}

		/// <summary>
		/// Creates an encryptor; RC4 has no IV.
		/// </summary>
		/// <param name="rgbKey">The key.</param>
		/// <param name="rgbIV">Ignored.</param>
		/// <returns>The transform.</returns>
		public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
		{
			return new ArcFourTransform(rgbKey);
		}

		/// <summary>
		/// Creates a decryptor, the same keystream as the encryptor.
		/// </summary>
		/// <param name="rgbKey">The key.</param>
		/// <param name="rgbIV">Ignored.</param>
		/// <returns>The transform.</returns>
		public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
		{
			return new ArcFourTransform(rgbKey);
		}

		/// <summary>
		/// Generates a random key.
		/// </summary>
		public override void GenerateKey()
		{
			KeyValue = new byte[KeySizeValue / 8];
			Helpers.RndHelper.RandomFill(KeyValue, 0, KeyValue.Length);
		}

		/// <summary>
		/// RC4 has no IV.
		/// </summary>
		public override void GenerateIV()
		{
			IVValue = new byte[0];
		}

		private sealed class ArcFourTransform : ICryptoTransform
		{
			private readonly RC4Engine _engine = new RC4Engine();

			public ArcFourTransform(byte[] key)
			{
				_engine.Init(true, new KeyParameter(key));
			}

			public bool CanReuseTransform
			{
				get { return false; }
			}

			public bool CanTransformMultipleBlocks
			{
				get { return true; }
			}

			public int InputBlockSize
			{
				get { return 1; }
			}

			public int OutputBlockSize
			{
				get { return 1; }
			}

			public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
			{
				_engine.ProcessBytes(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
				return inputCount;
			}

			public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
			{
				byte[] output = new byte[inputCount];
				TransformBlock(inputBuffer, inputOffset, inputCount, output, 0);
				return output;
			}

			public void Dispose()
			{
				_engine.Reset();
			}
		}
	}
}
