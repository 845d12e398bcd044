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
	}
}
