/*
 * Exposes the process-wide FIPS-only cryptography policy to the rest of the code through one
 * read-only property.
 */
using System.Security.Cryptography;

namespace Dalratra.Security.Cryptography
{
	/// <summary>
	/// The security settings of the process.
	/// </summary>
	internal static class SecuritySettings
	{
		/// <summary>
		/// Gets a value indicating whether only FIPS validated algorithms may be used.
		/// </summary>
		public static bool FipsAlgorithmsOnly
		{
			// Queried afresh on every access, so nothing is cached in this class.
			get { return CryptoConfig.AllowOnlyFipsAlgorithms; }
		}
	}
}
