using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// Creates cryptographic algorithms by name.
	/// </summary>
	internal static class CryptoHelper
	{
		/// <summary>
		/// Creates the algorithm with the given name ("MD5", "SHA1", "SHA256", "AES", ...).
		/// </summary>
		/// <param name="name">The algorithm name.</param>
		/// <param name="throwOnError">Whether to throw when no algorithm has that name.</param>
		/// <returns>The algorithm, or null when there is none and throwOnError is false.</returns>
		public static object CreateAlgorithm(string name, bool throwOnError)
		{
			object algorithm = CryptoConfig.CreateFromName(name);
			if (algorithm == null && throwOnError)
			{
				throw new CryptographicException("Unsupported algorithm: " + name + ".");
			}

			return algorithm;
		}
	}
}
