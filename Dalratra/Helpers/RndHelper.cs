using System.Security.Cryptography;

namespace Dalratra.Helpers
{
	/// <summary>
	/// Helpers for random data and byte arrays.
	/// </summary>
	internal static class RndHelper
	{
		/// <summary>
		/// Compares two byte arrays in time that depends only on their length.
		/// </summary>
		/// <param name="a">The first array.</param>
		/// <param name="b">The second array.</param>
		/// <returns>True when both hold the same bytes.</returns>
		public static bool Compare(byte[] a, byte[] b)
		{
			if (a == null || b == null || a.Length != b.Length)
			{
				return a == b;
			}

			int diff = 0;
			for (int i = 0; i < a.Length; i++)
			{
				diff |= a[i] ^ b[i];
			}

			return diff == 0;
		}
			/// <summary>
		/// Fills part of a buffer with cryptographically strong random bytes.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="offset">The offset of the part.</param>
		/// <param name="count">The length of the part.</param>
		public static void RandomFill(byte[] buffer, int offset, int count)
		{
			byte[] random = new byte[count];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(random);
			}

			random.CopyTo(buffer, offset);
		}

		/// <summary>
		/// Returns the number of significant bytes of a big-endian unsigned integer.
		/// </summary>
		/// <param name="data">The integer.</param>
		/// <returns>Its length without leading zero bytes.</returns>
		public static int GetSize(byte[] data)
		{
			int i = 0;
			while (i < data.Length && data[i] == 0)
			{
				i++;
			}

			return data.Length - i;
		}

		/// <summary>
		/// Strips the zero bytes that pad a big-endian unsigned integer (a Diffie-Hellman secret) at its start.
		/// </summary>
		/// <param name="data">The integer.</param>
		public static void StripLeadingZeros(ref byte[] data)
		{
			int size = GetSize(data);
			if (size != data.Length)
			{
				byte[] stripped = new byte[size];
				System.Array.Copy(data, data.Length - size, stripped, 0, size);
				data = stripped;
			}
		}
	}
}
